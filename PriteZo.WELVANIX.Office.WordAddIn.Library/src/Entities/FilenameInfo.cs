using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Entities
{
    /// <summary>
    /// <para>
    /// <see cref="FilenameInfo"/> is used to move designer file data through the library. Specially for 
    /// the LibraryTreeview need.
    /// </para>
    /// <para>NOTE: Once the library is fully MVVMc this may be unnecessary but security code will need to pass the same
    /// data. </para>
    /// 
    /// </summary>
    [UseCaseAttribute("020-020-010-030-060-030")]
    public class FilenameInfo : IFileInformation
    {
        /// <summary>
        /// <para>Gets or sets the full name of the file path.</para>
        /// </summary>
        /// <value>The <see cref="string"/>.</value>
        public string FullFilePath { get; set; }

    }
}
