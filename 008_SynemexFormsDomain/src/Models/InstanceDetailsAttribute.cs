/*
 * Marks a property, at most once and not inherited by subclasses, with the name of a source
 * property and a Type to create for it.
 */
namespace Synemex.Forms.Domain.Models;

using System;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
public sealed class InstanceDetailsAttribute : Attribute
{
    public string SourcePropertyName { get; }
    public Type TypeToCreate { get; }
    public InstanceDetailsAttribute(string sourcePropertyName, Type typeToCreate)
    {
        SourcePropertyName = sourcePropertyName;
        TypeToCreate = typeToCreate;
    }
}
