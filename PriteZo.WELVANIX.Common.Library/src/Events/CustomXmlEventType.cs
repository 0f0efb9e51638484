namespace PriteZo.WELVANIX.Common.Library.Events
{
    /// <summary>
    /// What happened to a content control or its custom XML when a <see cref="CustomXmlEventArgs"/> is raised.
    /// </summary>
    public enum CustomXmlEventType
    {
        OnEnter,
        OnExit,
        Updated,
        Exited,
        ContentControlBeforeContentUpdate,
        ContentControlBeforeStoreUpdate
    }
}
