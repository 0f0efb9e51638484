// Stand-in for what Unity 5 lacks under the old Unity 2/3 name Microsoft.Practices.Unity.Configuration
// (Unity 5.11.10 does the container's work): LoadConfiguration() reads the app.config <unity>
// section in its plainest form, <register type mapTo name> with an optional singleton lifetime.
// Declare it in <configSections> as
//   <section name="unity" type="Microsoft.Practices.Unity.Configuration.UnityConfigurationSection, Microsoft.Practices.Unity.Compat" />
using System;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Unity;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        public XElement Xml { get; private set; }

        protected override void DeserializeSection(XmlReader reader)
        {
            Xml = XElement.Load(reader);
        }
    }

    public static class UnityContainerExtensions
    {
        /// <summary>
        /// Registers each &lt;register&gt; of the section's unnamed container (or of the section itself).
        /// Type names are assembly-qualified, or full names found in a loaded assembly.
        /// </summary>
        public static IUnityContainer LoadConfiguration(this IUnityContainer container)
        {
            var section = ConfigurationManager.GetSection("unity") as UnityConfigurationSection;
            if (section?.Xml == null)
                throw new InvalidOperationException("The configuration section 'unity' could not be found.");
            var scope = section.Xml.Elements().FirstOrDefault(e => e.Name.LocalName == "container" && e.Attribute("name") == null)
                        ?? section.Xml;
            foreach (var register in scope.Elements().Where(e => e.Name.LocalName == "register"))
            {
                var from = FindType((string)register.Attribute("type"));
                var to = FindType((string)register.Attribute("mapTo") ?? (string)register.Attribute("type"));
                var lifetime = (string)register.Elements().FirstOrDefault(e => e.Name.LocalName == "lifetime")?.Attribute("type");
                LifetimeManager manager = lifetime == null ? null
                    : lifetime == "singleton" || lifetime.StartsWith(nameof(ContainerControlledLifetimeManager))
                        ? new ContainerControlledLifetimeManager()
                        : throw new ConfigurationErrorsException("Unknown lifetime " + lifetime);
                container.RegisterType(from, to, (string)register.Attribute("name"), (ITypeLifetimeManager)manager);
            }
            return container;
        }

        private static Type FindType(string name)
        {
            return Type.GetType(name)
                   ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                   ?? throw new ConfigurationErrorsException("The type " + name + " could not be resolved.");
        }
    }
}
