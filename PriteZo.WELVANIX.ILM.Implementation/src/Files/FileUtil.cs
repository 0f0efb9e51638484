using System;
using System.IO;
using Ionic.Zip;
using PriteZo.WELVANIX.Global.Common.Library.Events;

namespace PriteZo.WELVANIX.Global.Common.Library.Files
{
    /// <summary>
    /// File work of the library folder.
    /// </summary>
    public class FileUtil
    {
        /// <summary>
        /// Unpacks each package in the folder that matches the filter (e.g. pkg*.zip) into that
        /// folder, keeping the package's paths and overwriting older files, then removes the
        /// package.
        /// </summary>
        public void UnpackageZipFilesInFolder(object sender, EventArgs e)
        {
            var args = (ZipEventArgs)e;
            if (!Directory.Exists(args.Folder))
                return;
            foreach (var package in Directory.GetFiles(args.Folder, args.FileFilter))
            {
                using (var zip = ZipFile.Read(package))
                    zip.ExtractAll(args.Folder, ExtractExistingFileAction.OverwriteSilently);
                File.Delete(package);
            }
        }
    }
}
