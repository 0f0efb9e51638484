/*
 * Gives the form a class-wide logger, a Yes/No enum valued 1 and 0, and a test for quick styles
 * that are character or linked styles.
 */
using log4net;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;
using System;
using System.Reflection;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.Library;
using PriteZo.WELVANIX.ICM.Model;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmAddEditVariable : Form
    {
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private enum BooleanAliases
        {
            Yes = 1,
            No = 0
        }
        /// <summary>
        /// True only for quick styles of character type or passing IsLinkedStyle, which runs only
        /// when QuickStyle holds and the type isn't character.
        /// </summary>
        private bool IsQuickCharacterOrLinkedStyle(Style LobjStyle) { return LobjStyle.QuickStyle && (LobjStyle.Type == WdStyleType.wdStyleTypeCharacter || IsLinkedStyle(LobjStyle)); }
    }
}
