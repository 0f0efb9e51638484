/*
 * Requests a facade can serve, such as tags, headers, instructional text and domain questions.
 * NotDefined is the zero default.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Types
{
    using PriteZo.WELVANIX.Global.Common.Library.Attributes;

    public enum FacadeEventType
    {
        NotDefined = 0,
        GetTechEnabledCptTags,
        InstructionalText,
        GetTemplateHeaders,
        GetDomainTsQuestions,
        GetDomainTsTerminology,
        ListHeaders,
        ListTags
    }
}
