namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using Microsoft.Practices.Unity;

    /// <summary>
    /// The container here is settable so it can be supplied before Initialize runs.
    /// </summary>
    public interface IAddIn
    {
        /// <summary>
        /// The DI container
        /// </summary>
        IUnityContainer Container { get; set; }
        /// <summary>
        /// Call this first to initialize the container and DI
        /// </summary>
        void Initialize();
        /// <summary>
        /// This calls Bootstrapper and directly hooks the delegates of the entry and exit point event ports.
        /// </summary>
        void Execute();
    }
}
