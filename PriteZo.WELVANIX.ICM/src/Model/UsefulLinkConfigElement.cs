/*
 * Binds the add elements of the UsefulLinks config section: each element is read into a
 * UsefulLinkConfigElement, and the collection keys the entries by Title.
 */
using System.Configuration;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>&lt;add Title="" URL="" DisplayOrder="" Icon="" /&gt; of the UsefulLinks section.</summary>
    public class UsefulLinkConfigElement : ConfigurationElement
    {
        /// <summary>
        /// Title is the collection's key (see GetElementKey), so entries are identified by it.
        /// </summary>
        [ConfigurationProperty("Title", IsKey = true, IsRequired = true)]
        public string Title { get { return (string)this["Title"]; } }

        [ConfigurationProperty("URL", IsRequired = true)]
        public string URL { get { return (string)this["URL"]; } }

        /// <summary>
        /// An entry without a DisplayOrder attribute reads as 0.
        /// </summary>
        [ConfigurationProperty("DisplayOrder", DefaultValue = 0)]
        public int DisplayOrder { get { return (int)this["DisplayOrder"]; } }

        [ConfigurationProperty("Icon")]
        public string Icon { get { return (string)this["Icon"]; } }
    }

    [ConfigurationCollection(typeof(UsefulLinkConfigElement))]
    public class UsefulLinkConfigElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new UsefulLinkConfigElement();
        }

        /// <summary>
        /// Uses Title as the key, matching IsKey on the Title property.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement PobjElement)
        {
            return ((UsefulLinkConfigElement)PobjElement).Title;
        }
    }
}
