using System.Collections.Generic;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Entities
{
    /// <summary>
    /// <para><see cref="LibraryTreeParent"/> isugly. It's messing with spare time cleaning up the Align Sections and there are loose activities.
    /// It's a result of other things that need some rework. I wanted to get the treeview up and running and I couple 
    /// this with the xml parser class as well. These two things (LibraryTreeChild and this 
    /// class) actually should be combined into a convenient cache with some attribute data outside the treeview nodes. These are used by
    /// the xml parser and I just didn't have the time to flesh out a good plan to manage the caching.</para>
    /// 
    /// <para>
    /// Yes, I went on a rant. One day it will be worth the time to resolve these couples. It's kind of cool
    /// way too drag data from the database up into the nodes for read only access by the user. This was my original needs. Just
    /// these classes are grown a bit and need some rework.</para>
      /// </summary>
    [UseCaseAttribute("020-020-010-030-060-090")]
    public class LibraryTreeParent
    {

        /// <summary>
        /// <para>Gets or sets the parent.</para>
        /// </summary>
        /// <value>The <see cref="string" />.</value>
        /// <example>
        /// libraryTreeParents.FirstOrDefault(p=>p.Parent == "root");
        /// </example>
        public string Parent { get; set; }

        /// <summary>
        /// <para>Gets or sets the filename of the file to found the node data in.</para>
        /// </summary>
        /// <value>The <see cref="string" />.</value>
        public string Filename { get; set; }


        /// <summary>
        /// <para>Gets or sets the child entries.</para>
        /// </summary>
        /// <value>The <see cref="LibraryTreeChild"/>.</value>
        public List<LibraryTreeChild> Children { get; set; }

        /// <summary>
        /// <para>Returns the following string for debugging and minor information.</para>
        /// </summary>
        /// <returns>The <see cref="string"/>The parent, the filename and the number of <see cref="LibraryTreeChild"/>.</returns>

        public override string ToString()
        {
            // Children is not created by this class. If it was never assigned, ToString throws
            // NullReferenceException. Parent "root", Filename "a.xml" and three children give
            // "root  a.xml  Children:3".
            return $"{Parent}  {Filename}  Children:{Children.Count}";
        }
    }
}
