namespace PriteZo.WELVANIX.ICM
{
    /// <summary>What AddUpdateDeleteNode and the AddUpdate* methods do with a node of urn:cpt:variables.</summary>
    public enum Action
    {
        Add,
        Update,
        Delete
    }

    /// <summary>Whether BindEventHandlersToTheContentControls hooks or unhooks the content-control events.</summary>
    public enum EventHandlerAction
    {
        Bind,
        Remove
    }

    /// <summary>The type a custom document property is added, updated or deleted as.</summary>
    public enum DocumentPropertyTypes
    {
        YesNo,
        Text,
        DateTime,
        NumberInteger,
        NumberDouble
    }
}
