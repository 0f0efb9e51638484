namespace PriteZo.WELVANIX.ILM.Implementation.ViewModels
{
    /// <summary>
    /// The document family of a core backbone master listed in the libraries manifest.
    /// </summary>
    public enum BackboneType
    {
        CPT,
        SAP,
        CSR
    }
}
