// Stand-in for the host: NOT Office. The first commit's embedded copies of Office interop types (011 COMObjects.cs,
// 015 _Application.cs/_Document.cs) compile into this assembly. They carry [TypeIdentifier], which makes the compiler
// treat them as No-PIA local types that no other assembly may see; here, inside their own namespaces, that name
// resolves to the plain attribute below instead (a namespace's own types come before its using directives), so the
// copies become ordinary public interfaces of the stand-in. The files themselves stay as they are.
using System;

namespace Microsoft.Office.Interop.Word
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Delegate)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}

namespace Microsoft.Office.Core
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Delegate)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}
