using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using log4net;
using Application = Microsoft.Office.Interop.Word.Application;
using System.Reflection;
using PriteZo.WELVANIX.Common;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmAddVariable : Form
    {
        /// <summary>
        /// One logger for the class, named after the declaring type found by reflection, so log
        /// entries carry this form's full type name.
        /// </summary>
        private readonly static ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Determines if the given style (Interop.Word.Style) is a quick style that is either a character style or a linked style
        /// </summary>
        /// <param name="LobjStyle">Style(Interop.Word.Style) to be checked</param>
        /// <returns>true if Style is a quick character or linked style</returns>
        private bool IsQuickCharacterOrLinkedStyle(Microsoft.Office.Interop.Word.Style LobjStyle)
        {
            // Short-circuit order matters: IsLinkedStyle runs only for quick styles whose Type is
            // not wdStyleTypeCharacter, so non-quick styles never reach it. A null style throws
            // here.
            return ((LobjStyle.QuickStyle && (LobjStyle.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeCharacter || IsLinkedStyle(LobjStyle))));
        }
    }
}
