// Host example: NOT Word. Start: WordHost.exe [ILM] [ICM] [document.docx]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using WinForms = System.Windows.Forms;

namespace WordHost
{
    /// <summary>
    /// Main runs twice. In the default domain it builds the add-ins' domain and executes this
    /// assembly again inside it. In that domain the config key is set, so it shows the form
    /// instead.
    /// </summary>
    public static class Program
    {
        private const string MsConfigKey = "WordHost.AddInConfig";

        [STAThread]
        public static int Main(string[] args)
        {
            // Only arguments that are keys of Host.AddInTypes count as add-in names; ILM is used
            // when none is given.
            var LobjNames = args.Where(Host.AddInTypes.ContainsKey).ToList();
            if (LobjNames.Count == 0)
                LobjNames.Add("ILM");
            // The first .docx argument is taken, if any; without one, the form gets null as the
            // document path.
            var LsFile = args.FirstOrDefault(a => a.EndsWith(".docx", StringComparison.OrdinalIgnoreCase));

            // As the VSTO runtime does, the add-ins run in their own application domain with their own .dll.config.
            if (AppDomain.CurrentDomain.GetData(MsConfigKey) == null)
            {
                var LobjDomain = CreateAddInDomain(LobjNames.ToArray());
                // The same arguments are passed, so the second run picks the same add-ins and
                // document, and its exit code becomes this one.
                return LobjDomain.ExecuteAssembly(Assembly.GetExecutingAssembly().Location, args);
            }

            WinForms.Application.EnableVisualStyles();
            var LobjHost = new Host();
            WinForms.Application.Run(new HostForm(LobjHost, LobjNames, LsFile == null ? null : Path.GetFullPath(LsFile)));
            return 0;
        }

        /// <summary>An application domain whose configuration is the add-ins' .dll.config (merged when several).</summary>
        public static AppDomain CreateAddInDomain(params string[] PobjNames)
        {
            var LsBase = Path.GetDirectoryName(new Uri(typeof(Program).Assembly.CodeBase).LocalPath);
            var LsConfig = AddInConfig(LsBase, PobjNames);
            var LobjDomain = AppDomain.CreateDomain("WordHost add-ins", null, new AppDomainSetup { ApplicationBase = LsBase + Path.DirectorySeparatorChar, ConfigurationFile = LsConfig });
            // Marks the new domain, so Main's second run takes the form branch, and records the
            // config path.
            LobjDomain.SetData(MsConfigKey, LsConfig);
            return LobjDomain;
        }

        /// <summary>The first add-in's config, with the settings, sections and registrations of the others that it lacks.</summary>
        private static string AddInConfig(string PsBase, string[] PobjNames)
        {
            // The assembly name is the part after the first comma of the AddInTypes entry; for
            // example, "A.B, Foo" gives Foo.dll.config. Add-ins with no config file are skipped.
            var LobjConfigs = PobjNames.Select(n => Path.Combine(PsBase, Host.AddInTypes[n].Split(',')[1].Trim() + ".dll.config"))
                                       .Where(File.Exists).Select(XDocument.Load).ToList();
            // With no add-in config at all, the host's own config is used.
            if (LobjConfigs.Count == 0)
                return Path.Combine(PsBase, "WordHost.exe.config");
            var LobjMerged = LobjConfigs[0].Root;
            foreach (var LobjOther in LobjConfigs.Skip(1).Select(c => c.Root))
            {
                // Merges appSettings add entries, section declarations and register elements.
                foreach (var LobjElement in LobjOther.Descendants().Where(e => e.Name.LocalName == "add" && e.Parent.Name.LocalName == "appSettings"
                                                                            || e.Name.LocalName == "section" || e.Name.LocalName == "register"))
                {
                    // The target is the first merged element named like the entry's parent; when
                    // none exists the entry is skipped here. A missing top-level element is still
                    // copied whole below.
                    var LobjTarget = LobjMerged.DescendantsAndSelf(LobjElement.Parent.Name).FirstOrDefault();
                    var LsKey = (string)LobjElement.Attribute("key") ?? (string)LobjElement.Attribute("name") ?? (string)LobjElement.Attribute("type");
                    if (LobjTarget == null)
                        continue;
                    // The identity is the key, name or type attribute, in that order. An entry is
                    // added only when no existing child has the same identity, so the first config
                    // wins on conflicts.
                    if (!LobjTarget.Elements().Any(e => ((string)e.Attribute("key") ?? (string)e.Attribute("name") ?? (string)e.Attribute("type")) == LsKey))
                        LobjTarget.Add(LobjElement);
                }
                foreach (var LobjSection in LobjOther.Elements().Where(e => LobjMerged.Element(e.Name) == null))
                    LobjMerged.Add(LobjSection);
            }
            // Written to the temp folder under a name built from the add-in names, such as
            // WordHost-ILM-ICM.config; a later run with the same names overwrites it.
            var LsMerged = Path.Combine(Path.GetTempPath(), "WordHost-" + string.Join("-", PobjNames) + ".config");
            LobjMerged.Document.Save(LsMerged);
            return LsMerged;
        }
    }
}
