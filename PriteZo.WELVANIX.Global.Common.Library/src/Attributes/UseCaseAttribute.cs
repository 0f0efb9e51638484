/*
 * Attaches a use-case identifier string to enums, classes, interfaces and structs, at most one per
 * target. The attribute carries its own use-case tag.
 */
using System;


namespace PriteZo.WELVANIX.Global.Common.Library.Attributes
{
    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/86faxx0d.aspx
    /// </summary>
    [UseCase("020-020-010-030-010-010")]
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct, AllowMultiple = false)]
    public class UseCaseAttribute : Attribute
    {
        public string UseCaseId { get; set; }
        public UseCaseAttribute(string useCaseId)
        {
            UseCaseId = useCaseId;
        }
    }
}
