/*
 * Defines the UsefulLinks app.config section, whose add elements fill one collection.
 */
using System.Configuration;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// The app.config section UsefulLinks: &lt;UsefulLinks&gt;&lt;add .../&gt;&lt;/UsefulLinks&gt;.
    /// </summary>
    public class UsefulLinksConfigSection : ConfigurationSection
    {
        /// <summary>
        /// The empty name with IsDefaultCollection lets the add elements sit directly in the
        /// section, with no wrapper element.
        /// </summary>
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public UsefulLinkConfigElementCollection UsefulLinks
        {
            get { return (UsefulLinkConfigElementCollection)this[""]; }
        }
    }
}
