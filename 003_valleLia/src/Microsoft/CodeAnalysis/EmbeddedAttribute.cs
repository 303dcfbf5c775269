using System;

namespace Microsoft.CodeAnalysis
{
    // ReSharper disable once CheckNamespace - intentionally exact namespace and type name for Roslyn.
    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}
