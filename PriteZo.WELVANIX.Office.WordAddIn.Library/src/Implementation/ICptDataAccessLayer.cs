using System;
using Microsoft.Practices.Unity;
using System.Threading.Tasks;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Results;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation
{
    /// <summary>
    /// Contract the data facade delegates to; results come back as FacadeDalResult or through
    /// DalEvent.
    /// </summary>
    public interface ICptDataAccessLayer 
    {
        /// <summary>
        /// Event notification for DAL Tasks.
        /// </summary>
        event EventHandler<FacadeEventArgs> DalEvent;


        /// <summary>
        /// Registers the DAL's environment with the given container.
        /// </summary>
        /// <param name="PobjContainer">The Unity container.</param>
        void RegisterEnvironment(IUnityContainer PobjContainer);

        /// <summary>
        /// General Method to inform the DAL that it can execute it's initialization bootsrapper.
        /// </summary>
        /// <param name="sender">The object that provided the request.</param>
        /// <param name="e">The EventArgs.</param>
        Task InitializeEnvironment(object sender, EventArgs e);





        /// <summary>
        ///     Get Controlled Procedures Tags that are Tech Enabled.
        /// </summary>
        /// <param name="sender">The object that provided the request.</param>
        /// <param name="e">The EventArgs.</param>
        /// <returns>FacadeDalResult.</returns>
        FacadeDalResult GetTechEnabledCptTags(object sender, EventArgs e);

        /// <summary>
        /// Gets the Instructional text for the Template Headers.
        /// </summary>
        /// <param name="sender">The Sender Object.</param>
        /// <param name="e">Event Argument for more insight.</param>
        /// <returns>FacadeDalResult.</returns>
        FacadeDalResult GetTemplateHeaders(object sender, EventArgs e);

        /// <summary>
        /// Returns a result here, while the facade's UnpackageUpdates returns void.
        /// </summary>
        FacadeDalResult UnpackageUpdates(object sender, EventArgs e);

    }
}
