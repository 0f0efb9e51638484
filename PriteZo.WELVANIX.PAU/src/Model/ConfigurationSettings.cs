using System.Configuration;

namespace PriteZo.WELVANIX.PAU.Model
{
    //Class the defines the model that represents a Prerequisite
    public class Prerequisite
    {
        public string ComponentName { get; set; }
        public string ExpectedVersion { get; set; }
        public string DetectedVersions { get; set; }
        public byte[] Status { get; set; }
        public string Message { get; set; }
    }


    //This Class the defines the Application Configuration Section for Prerequisites Analyzer, this has collection of Prerequisite objects.
    public class PrerequisitesConfigSection : ConfigurationSection
    {
        //Define the collection of Prerequisite objects, each prerequisite in the configuration will be added to this collection
        [ConfigurationProperty("", IsDefaultCollection = true, IsRequired = true)]
        [ConfigurationCollection(typeof(PrerequisiteConfigCollection),
            AddItemName = "Prerequisite")]
        public PrerequisiteConfigCollection Prerequisites
        {
            // An empty property name combined with IsDefaultCollection lets the Prerequisite
            // elements sit directly inside the section element, with no wrapper element.
            get { return (PrerequisiteConfigCollection)base[""]; }
            set { base[""] = value; }
        }
    }
    
    /// <summary>
    /// This Class the defines the Collection of Prerequisite elements
    /// </summary>
    public class PrerequisiteConfigCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Creates a new element i.e. a Prerequsite object and returns it
        /// </summary>
        /// <returns></returns>
        protected override ConfigurationElement CreateNewElement()
        {
            return new PrerequisiteConfigElement();
        }

        /// <summary>
        /// Returns the Key for the Configuration Element
        /// In this case the Component Name
        /// </summary>
        /// <param name="pobjConfigurationElement"></param>
        /// <returns></returns>
        protected override object GetElementKey(ConfigurationElement pobjConfigurationElement)
        {
            // Elements are keyed by Name, not by Component, so GetElementByKey expects the Name
            // value.
            return ((PrerequisiteConfigElement)pobjConfigurationElement).Name;
        }

        /// <summary>
        /// This method return a Prerequisite object from the Collection based on the ComponentName
        /// </summary>
        /// <param name="psComponentName"></param>
        /// <returns></returns>
        public PrerequisiteConfigElement GetElementByKey(string psComponentName)
        {
            // BaseGet returns null when no element has this key.
            return (PrerequisiteConfigElement)BaseGet(psComponentName);
        }
    }

    /// <summary>
    /// This class defines the Prerequisite Element.
    /// </summary>
    public class PrerequisiteConfigElement : ConfigurationElement
    {
        /// <summary>
        /// A Key property that holds the name of the Prerequisite.
        /// </summary>
        [ConfigurationProperty("Name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)base["Name"]; }
            set { base["Name"] = value; }
        }

        [ConfigurationProperty("Component", IsRequired = true)]
        public string Component
        {
            get { return (string)base["Component"]; }
            set { base["Component"] = value; }
        }

        [ConfigurationProperty("ExpectedVersionDisplayName", IsRequired = true)]
        public string ExpectedVersionDisplayName
        {
            get { return (string)base["ExpectedVersionDisplayName"]; }
            set { base["ExpectedVersionDisplayName"] = value; }
        }

        /// <summary>
        /// Optional nested collection of Name/Value members that belongs to this prerequisite.
        /// </summary>
        [ConfigurationProperty("AppSettings", IsRequired = false)]
        public AppSettings AppSettings
        {
            get { return (AppSettings)base["AppSettings"]; }
            set { base["AppSettings"] = value; }
        }
    }


    /// <summary>
    /// This class defines the collection of prerequisite application setting members.
    /// </summary>
    public class AppSettings : ConfigurationElementCollection
    {

        /// <summary>
        /// No AddItemName is given for this collection, so its members use the default "add"
        /// element name, carrying Name and Value attributes.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new PrerequisitesMember();
        }

        protected override object GetElementKey(ConfigurationElement pobjConfigurationElement)
        {
            return ((PrerequisitesMember)pobjConfigurationElement).Name;
        }

        /// <summary>
        /// The lookup is by member Name, and the result is null when no member has that name.
        /// </summary>
        public PrerequisitesMember GetElementByKey(string psComponentName)
        {
            return (PrerequisitesMember)BaseGet(psComponentName);
        }
    }

    /// <summary>
    /// This class defines the prerequisite application setting that contains Key/Value pair
    /// </summary>
    public class PrerequisitesMember : ConfigurationElement
    {
        /// <summary>
        /// Name is the key, so it identifies a member within one AppSettings collection.
        /// </summary>
        [ConfigurationProperty("Name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)base["Name"]; }
            set { base["Name"] = value; }
        }

        [ConfigurationProperty("Value", IsRequired = true)]
        public string Value
        {
            get { return (string)base["Value"]; }
            set { base["Value"] = value; }
        }
    }
}
