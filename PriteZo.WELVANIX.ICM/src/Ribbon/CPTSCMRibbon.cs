/*
 * Declares part of a COM-visible Office ribbon extension and the state its other parts share: a
 * background worker, the ribbon UI handle, lists of variables, wizards and variable sets, text
 * tools, an Excel application reference and a logger. Disposing releases only the worker.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Windows;

using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.Common.Library;

using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using System.Runtime.InteropServices;
using WpfAttributes = System.Windows.DependencyProperty;
using System.Diagnostics.CodeAnalysis;


namespace PriteZo.WELVANIX.ICM.Ribbon
{
    [ComVisible(true)]
    public partial class CPTSCMRibbon : Microsoft.Office.Core.IRibbonExtensibility, IDisposable
    {
        private System.ComponentModel.BackgroundWorker MobjBackgroundWorker;

        private Microsoft.Office.Core.IRibbonUI MobjRibbonUI;

        private List<Variable> MobjVariables;

        private List<Wizard> MobjWizardSet;

        private List<VariableSet> MobjVariableSet;

        private TextTools LobjTTools;

        private Excel.Application MobjExcelApplication;

        /// <summary>
        /// Static, so every instance of this class writes to the one logger, named after this type.
        /// </summary>
        private static readonly log4net.ILog MobjLog = log4net.LogManager.GetLogger(typeof(CPTSCMRibbon));


        /// <summary>
        /// Does nothing, so every field starts as null until other members assign it.
        /// </summary>
        public CPTSCMRibbon()
        {
        }

        /// <summary>
        /// Releases the worker the export and registry-tool callbacks run on.
        /// </summary>
        public void Dispose()
        {
            // The null-conditional call makes Dispose a no-op, not an exception, when the worker
            // was never created.
            MobjBackgroundWorker?.Dispose();
        }
    }
}
