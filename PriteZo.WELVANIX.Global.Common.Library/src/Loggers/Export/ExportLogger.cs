/*
 * Collects log data into a DataSet for later export, with each tab name mapping to one DataTable.
 * Nothing is written unless IsExportLogging is true. A tab's table is created by whichever call
 * reaches it first, and that call also fixes its columns. Name and value logging gives Name and
 * Value columns, typed collections give one string column per property, and CreateTab uses the
 * list it is given. LogRowData needs the tab to exist already. IsOverviewNamePrimaryKey makes Name
 * the key of name and value tables created while it is set, and makes name and value logging skip
 * names already present.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using log4net;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.Global.Common.Library.Loggers.Export
{
    public class ExportLogger : IExportLogger, IDisposable
    {
        public DataSet DataSet
        {
            get
            {
                return _dataSet;
            }

            set
            {
                _dataSet = value;
            }
        }

        public bool IsExportLogging { get; set; }

        public bool IsOverviewNamePrimaryKey { get; set; }

        /// <summary>
        /// Created along with the logger and replaced only through the DataSet setter; Dispose
        /// releases it.
        /// </summary>
        private DataSet _dataSet = new DataSet();

        public void Log<T>(IEnumerable<T> collection)
        {
            // The type name becomes the tab, so a List<Order> lands in the Order table.
            Log<T>(collection, typeof(T).Name);
        }

        public void Log<T>(IEnumerable<T> collection, object tab)
        {
            PropertyInfo[] properties = null;
            string strTab = tab.ToString();
            if (!IsExportLogging)
            {
                return;
            }

            DataTable dataTable = _dataSet.Tables[strTab];
            // Columns follow the public properties of T, not those of each item's runtime type.
            properties = typeof(T).GetProperties();

            if (dataTable == null)
            {
                dataTable = _dataSet.Tables.Add(strTab);

                // strings are enumerable
                if (collection is IEnumerable<string>)
                {
                    dataTable.Columns.Add("Name", typeof(string));
                    dataTable.Columns.Add("Value", typeof(string));
                
                    foreach (T value in collection)
                    {
                        var row = dataTable.NewRow();

                        dataTable.Rows.Add(row);

                        row["Name"] = value;
                        row["Value"] =0;
                    }
                    return;
                }

                foreach (var prop in properties)
                {
                    dataTable.Columns.Add(prop.Name, typeof(string));
                }
            }

            foreach (T item in collection)
            {
                DataRow row = dataTable.NewRow();

                dataTable.Rows.Add(row);
                // collection could be a list of strings!  since strings are iEnumerable
                if (collection is IEnumerable<string>)
                {
                    row["Name"] =item;
                    continue;
                }

                foreach (var prop in properties)
                {
                    row[prop.Name] = prop.GetValue(item, null);
                }
            }
        }

        public void BlankLine()
        {
            BlankLine("Overview");
        }

        public void BlankLine(string tab)
        {
            Log(list: null, value: null, tab: tab);
        }


        public void Log(string name)
        {
            Log(name, null, "Overview");
        }

        public void Log(string name, object value)
        {
            Log(name, value, "Overview");
        }


        public void Log(List<string> list, Func<string, object> value, string tab)
        {
            // A null list adds nothing; otherwise the value function is called once per name and
            // its result is logged under that name.
            if (list == null) return;
            foreach (string item in list)
            {
                Log(item, value.Invoke(item), tab);
            }
        }


        public void LogRowData(IEnumerable<object> data, object tab)
        {
            string strTab = tab.ToString();
            if (!IsExportLogging)
            {
                return;
            }

            DataTable dataTable = _dataSet.Tables[strTab];
            // The tab must already exist, for example from CreateTab; values fill columns by
            // position, so the first value goes into the first column.
            DataRow newRow = dataTable.NewRow();
            int i = 0;
            foreach (object dataValue in data)
            {
                newRow[i++] = dataValue;
            }
            dataTable.Rows.Add(newRow);
        }

        public void Log(string name, object value, object tab)
        {
            string strTab = tab.ToString();
            if (!IsExportLogging)
            {
                return;
            }

            DataTable dataTable = _dataSet.Tables[strTab];
            if (dataTable == null)
            {
                dataTable = _dataSet.Tables.Add(strTab);
                dataTable.Columns.Add("Name", typeof(string));
                dataTable.Columns.Add("Value", typeof(string));
                if (IsOverviewNamePrimaryKey)
                {
                    // The key is set only when the table is created here, so turning the flag on
                    // later does not add a key to an existing table.
                    dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["Name"] };
                }
            }
            string nameOfNameCol = "Name";
            string nameOfValueCol = "Value";
            //always replace single quotes in name
            name = (name ?? "").Replace("'", "`");
            if (!dataTable.Columns.Contains(nameOfNameCol))
            {
                // A tab made by CreateTab or Log<T> may lack Name and Value columns, in which case
                // the first two columns take their roles.
                nameOfNameCol = dataTable.Columns[0].ColumnName;
            }
            if (!dataTable.Columns.Contains(nameOfValueCol))
            {
                nameOfValueCol = dataTable.Columns[1].ColumnName;
            }

            if (IsOverviewNamePrimaryKey)
            {
                var query = string.Format("{0}='{1}'", nameOfNameCol, name);
                // A name that is already present is skipped, which also keeps the primary key from
                // rejecting a duplicate row.
                if (dataTable.Select(query).FirstOrDefault() != null)
                {
                    return;
                }
            }
            var row = dataTable.NewRow();
            row[nameOfNameCol] = name;
            // A null value leaves the Value cell empty, so Log(name) records just the name.
            if (value != null)
            {
                row[nameOfValueCol] = value.ToString();
            }
            dataTable.Rows.Add(row);
        }

        public void CreateTab(List<string> columnNames, string tab)
        {
            string strTab = tab.ToString();
            if (!IsExportLogging)
            {
                return;
            }

            DataTable dataTable = _dataSet.Tables[strTab];
            // An existing tab keeps its columns; the given names are used only when the table is
            // new.
            if (dataTable == null)
            {
                dataTable = _dataSet.Tables.Add(strTab);
                foreach (string columnName in columnNames)
                {
                    dataTable.Columns.Add(columnName, typeof(string));
                }
            }
        }

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool PbIsDiposing)
        {
            if (DataSet != null)
            {
                DataSet.Dispose();
            }
            if (_dataSet != null)
            {
                _dataSet.Dispose();
            }
        }
        #endregion
    }
}
