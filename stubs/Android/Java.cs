// Stands in for Java.Lang (Mono.Android's Java interop types).
using System;

namespace Java.Lang;

/// <summary>Base of every Android peer object; disposing a peer leaves the object usable, as in Xamarin.</summary>
public class Object : IDisposable
{
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) { }

    public static implicit operator Object(string value) => value == null ? null : new String(value);
}

/// <summary>A readable sequence of characters.</summary>
public interface ICharSequence
{
    int Length();
}

/// <summary>A Java string over a .NET string.</summary>
public sealed class String : Object, ICharSequence
{
    private readonly string value;

    public String(string value) { this.value = value ?? string.Empty; }

    public int Length() => value.Length;

    public override string ToString() => value;
}

/// <summary>The Java class of a managed type, as intents name their target.</summary>
public sealed class Class : Object
{
    private Class(Type type) { Type = type; }

    internal Type Type { get; }

    public string Name => Type.FullName;

    public static Class FromType(Type type) => new Class(type);
}
