/*
 * Contract for a logger that writes named values, collections and rows into tabs of a DataSet, and
 * exposes an IsExportLogging flag. Tabs are passed as object to the Log overloads but as a string
 * to BlankLine, and CreateTab defines a tab's columns by name.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Loggers.Export
{
    using System.Collections.Generic;
    using System.Data;

    public interface IExportLogger
    {
        /// <summary>
        /// This relates to TdmToolbarResource.IsExportLogging
        /// </summary>
        bool IsExportLogging { get; set; }
        DataSet DataSet { get; set; }
        bool IsOverviewNamePrimaryKey { get; set; }

        void Log(string name, object value);
        void Log(string name, object value, object tab);
        void Log<T>(IEnumerable<T> collection);
        void Log<T>(IEnumerable<T> collection, object tab);
        void LogRowData(IEnumerable<object> data, object tab);
        void Log(string name);
        void CreateTab(List<string> columnNames, string tabName);
        void BlankLine();
        void BlankLine(string tab);
    }
}
