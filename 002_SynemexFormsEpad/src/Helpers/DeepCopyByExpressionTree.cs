/*
 * Deep copies an object graph by reflection. Copy recurses through arrays and through fields that
 * can hold mutable values, and reuses any copy already made for the same object. Per-type shallow
 * cloners and field lists are built once and cached for the life of the process. The copies map
 * compares by reference, so an object reached twice, even through a cycle, is copied only once.
 */
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;

namespace Synemex.Forms.Epad.Helpers;

/// <summary>
/// Deep copies an object graph: each object is cloned by a compiled expression (MemberwiseClone)
/// and its reference-typed fields are copied in turn. Shared references stay shared in the copy,
/// strings and other immutable values (read-only JSON elements too) are kept, and null gives null.
/// </summary>
public static class DeepCopyByExpressionTrees
{
    /// <summary>
    /// These caches are shared by all threads and calls, so each type's cloner is compiled, and its
    /// fields scanned, only once.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, Func<object, object>> Cloners = new();
    private static readonly ConcurrentDictionary<Type, FieldInfo[]> Fields = new();
    private static readonly MethodInfo MemberwiseClone =
        typeof(object).GetMethod(nameof(MemberwiseClone), BindingFlags.Instance | BindingFlags.NonPublic)!;

    public static T DeepCopyByExpressionTree<T>(this T original)
    {
        return (T)Copy(original, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
    }

    private static object Copy(object original, Dictionary<object, object> copies)
    {
        if (original == null)
        {
            return null;
        }

        var type = original.GetType();
        if (IsImmutable(type))
        {
            return original;
        }

        if (copies.TryGetValue(original, out var existing))
        {
            return existing;
        }

        if (original is Array array)
        {
            // Array.Clone is shallow; when elements can hold mutable objects, each one is replaced
            // by its own deep copy, and otherwise the shallow clone is already complete.
            var arrayCopy = (Array)array.Clone();
            copies[original] = arrayCopy;
            if (!IsImmutable(type.GetElementType()!))
            {
                var indices = new int[array.Rank];
                CopyArrayElements(array, arrayCopy, 0, indices, copies);
            }

            return arrayCopy;
        }

        // MemberwiseClone already copies the immutable fields, so only the fields listed by
        // GetReferenceFields need replacing.
        var copy = Cloners.GetOrAdd(type, CreateCloner)(original);
        // The copy is registered before its fields are walked, so a field pointing back to
        // original finds this copy instead of recursing forever.
        copies[original] = copy;
        foreach (var field in Fields.GetOrAdd(type, GetReferenceFields))
        {
            field.SetValue(copy, Copy(field.GetValue(original), copies));
        }

        return copy;
    }

    private static void CopyArrayElements(Array source, Array target, int dimension, int[] indices, Dictionary<object, object> copies)
    {
        // Walks every index of a multi-dimensional array one dimension per recursion level,
        // honouring non-zero lower bounds; for example, a 2x3 array visits [0,0], [0,1], [0,2],
        // [1,0] and so on, and copies each element at the last dimension.
        for (var i = source.GetLowerBound(dimension); i <= source.GetUpperBound(dimension); i++)
        {
            indices[dimension] = i;
            if (dimension + 1 < source.Rank)
            {
                CopyArrayElements(source, target, dimension + 1, indices, copies);
            }
            else
            {
                target.SetValue(Copy(source.GetValue(indices), copies), indices);
            }
        }
    }

    private static Func<object, object> CreateCloner(Type type)
    {
        var parameter = Expression.Parameter(typeof(object));
        var body = Expression.Call(Expression.Convert(parameter, type), MemberwiseClone);
        return Expression.Lambda<Func<object, object>>(body, parameter).Compile();
    }

    private static FieldInfo[] GetReferenceFields(Type type)
    {
        var fields = new List<FieldInfo>();
        // A base class's private fields are returned only by the type that declares them, so the
        // walk climbs the base chain with DeclaredOnly to get each field exactly once.
        for (var current = type; current != null && current != typeof(object); current = current.BaseType)
        {
            fields.AddRange(current
                .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(f => !IsImmutable(f.FieldType)));
        }

        return fields.ToArray();
    }

    private static bool IsImmutable(Type type) =>
        type.IsPrimitive || type.IsEnum || type.IsPointer || type == typeof(string) || type == typeof(decimal) ||
        type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid) ||
        (Nullable.GetUnderlyingType(type) is { } underlying && IsImmutable(underlying)) ||
        typeof(Delegate).IsAssignableFrom(type) || typeof(Type).IsAssignableFrom(type) ||
        type == typeof(System.Text.Json.JsonElement) || type == typeof(System.Text.Json.JsonDocument);
}
