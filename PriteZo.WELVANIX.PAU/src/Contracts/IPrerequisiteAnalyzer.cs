using System.Collections;
using System.Collections.Generic;

namespace PriteZo.WELVANIX.PAU.Contracts
{
    /// <summary>
    /// A checker named in the Component of a Prerequisites entry; the analyzer form creates it and
    /// reads DetectedVersions and Message after CheckForPrerequisite.
    /// </summary>
    public interface IPrerequisiteAnalyzer
    {
        List<string> DetectedVersions { get; }

        string Message { get; }

        Status CheckForPrerequisite(Hashtable PobjAppSettings);
    }
}
