using System.Collections.Concurrent;
using System.Reflection;

namespace Backend.Tests.Forms;

/// <summary>
/// A test double for a service interface: records each call's method name and arguments and
/// answers with a completed task of the default value.
/// </summary>
public class CallRecorder : DispatchProxy
{
    public ConcurrentQueue<(string Method, object[] Args)> Calls { get; } = new();

    public static (T Service, CallRecorder Recorder) Create<T>() where T : class
    {
        var service = Create<T, CallRecorder>();
        return (service, (CallRecorder)(object)service);
    }

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        Calls.Enqueue((targetMethod.Name, args));
        var returnType = targetMethod.ReturnType;
        if (returnType == typeof(Task))
        {
            return Task.CompletedTask;
        }

        if (returnType.IsGenericType && returnType.GetGenericTypeDefinition() == typeof(Task<>))
        {
            var resultType = returnType.GetGenericArguments()[0];
            var result = resultType == typeof(string) ? "evidence-" + Calls.Count : resultType.IsValueType ? Activator.CreateInstance(resultType) : null;
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(resultType).Invoke(null, new[] { result });
        }

        return null;
    }
}
