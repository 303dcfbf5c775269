using System;
using System.ComponentModel;

namespace System.Runtime.CompilerServices;

// ReSharper disable InconsistentNaming - these BCL compiler-type names must not be renamed.

// ReSharper disable once CheckNamespace - intentionally exact namespace and type name for the runtime/compiler ABI.
[EditorBrowsable(EditorBrowsableState.Never)]
internal sealed class IsReadOnlyAttribute : Attribute;

// ReSharper disable once CheckNamespace - intentionally exact namespace and type name for the runtime/compiler ABI.
[EditorBrowsable(EditorBrowsableState.Never)]
internal sealed class IsUnmanagedAttribute : Attribute;

// ReSharper disable once CheckNamespace - intentionally exact namespace and type name for Nullable references.
[AttributeUsage(
    AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter |
    AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue,
    AllowMultiple = false, Inherited = false)]
[EditorBrowsable(EditorBrowsableState.Never)]
internal sealed class NullableAttribute : Attribute
{
    /// <summary>
    /// One flag per type position; the single-byte form applies one flag to all.
    /// </summary>
    public readonly byte[] NullableFlags;

    public NullableAttribute(byte flag)
    {
        // Wraps the single flag so readers always see an array.
        NullableFlags = [flag];
    }

    public NullableAttribute(byte[] flags)
    {
        NullableFlags = flags;
    }
}

// ReSharper disable once CheckNamespace - intentionally exact namespace and type name for Nullable references.
[AttributeUsage(
    AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Method |
    AttributeTargets.Delegate,
    AllowMultiple = false, Inherited = false)]
[EditorBrowsable(EditorBrowsableState.Never)]
internal sealed class NullableContextAttribute : Attribute
{
    /// <summary>
    /// Default nullability for members inside the annotated scope unless a NullableAttribute
    /// overrides it.
    /// </summary>
    public readonly byte Flag;

    public NullableContextAttribute(byte flag)
    {
        Flag = flag;
    }
}

// ReSharper disable once CheckNamespace - intentionally exact namespace and type name for the runtime/compiler ABI.
[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
[EditorBrowsable(EditorBrowsableState.Never)]
internal sealed class RefSafetyRulesAttribute : Attribute
{
    /// <summary>
    /// Version of the ref-safety rules the module was compiled under.
    /// </summary>
    public readonly int Version;

    public RefSafetyRulesAttribute(int version)
    {
        Version = version;
    }
}
