/*
 * Checks that EmbeddedFileUtil extracts the embedded library package into the folders IlmFolders
 * sets up and, once installed, leaves them as they are. The first call returns the three installed
 * paths, writes the instructions file, keeps the zip in Library and records version 1 in the
 * manifest. A second call after a deletion returns nothing and does not restore the file.
 */
using System.IO;
using PriteZo.WELVANIX.ILM.Implementation.Libraries;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using Unity;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>Refresh built-in libraries (I7): the embedded package is extracted into the library folders.</summary>
    public class EmbeddedFileUtilTests : IlmFolders
    {
        [Fact]
        public void The_package_is_extracted_once_then_its_installed_copy_is_kept()
        {
            var LobjUtil = Container.Resolve<EmbeddedFileUtil>();

            var LobjFiles = LobjUtil.EnsureLibraiesAreInstalled();

            Assert.Equal(new[] { Library + "CPTLIB-V001-PT-N01.docx", Library + "CPTLIB-V001-PT-N01.xml", Library + "CPT Core Backbone Master.xml" }, LobjFiles);
            Assert.All(LobjFiles, f => Assert.True(File.Exists(f), f));
            Assert.True(File.Exists(Path.Combine(Instructions, "CPT.Instructions.xml")));
            Assert.True(File.Exists(Library + "WelvanixLibraries.zip"));
            Assert.False(File.Exists(Path.Combine(Old, "WelvanixLibraries.zip")));
            Assert.Equal(1, Container.Resolve<LibrariesManifest>().WelvanixVersion);

            File.Delete(LobjFiles[0]);
            Assert.Empty(LobjUtil.EnsureLibraiesAreInstalled());
            Assert.False(File.Exists(LobjFiles[0]));
            // The manifest lists one library, marked current.
            Assert.True(Assert.Single(Container.Resolve<LibrariesManifest>().Libraries).IsCurrent);
        }
    }
}
