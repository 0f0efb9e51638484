/*
 * Carries the details of one file-system change or watch request: the change kind, old and new
 * names and paths, filter settings, monitoring switches and any error. Most values live in backing
 * fields that ToString reads directly. Path, Search and the monitoring flags are auto-properties.
 * ToString picks one of three formats based on the change type.
 */
using System;
using System.IO;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class FileEventArgs : EventArgs
    {
        #region Private Properties

        private object _data;
        private WatcherChangeTypes _changeType;
        private Exception _exception;
        private EventArgs _fileEvent;
        private string _filter;
        private string _fullPath;
        private string _name;
        private NotifyFilters _notifyFilter;
        private string _oldFullPath;
        private string _oldName;

        #endregion // Private Properties

        #region Public Properties

        public WatcherChangeTypes ChangeType
        {
            get { return _changeType; }
            set { _changeType = value; }
        }

        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public Exception Exception
        {
            get { return _exception; }
            set { _exception = value; }
        }

        public EventArgs FileEvent
        {
            get { return _fileEvent; }
            set { _fileEvent = value; }
        }

        public string Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        public string FullPath
        {
            get { return _fullPath; }
            set { _fullPath = value; }
        }

        /// <summary>
        /// Not stored but derived: true exactly when an Exception has been set.
        /// </summary>
        public bool IsError
        {
            get { return _exception != null; }
        }

        /// <summary>
        /// The monitoring switches and the create-folder flag are plain settings that this class
        /// never reads itself.
        /// </summary>
        public bool IsMonitoringChanged { get; set; }
        public bool IsMonitoringCreated { get; set; }
        public bool IsMonitoringDeletes { get; set; }
        public bool IsMonitoringRenamed { get; set; }
        public bool IsFolderCreatedIfMissing { get; set; }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public NotifyFilters NotifyFilter
        {
            get { return _notifyFilter; }
            set { _notifyFilter = value; }
        }

        public string OldFullPath
        {
            get { return _oldFullPath; }
            set { _oldFullPath = value; }
        }

        public string OldName
        {
            get { return _oldName; }
            set { _oldName = value; }
        }

        public string Path { get; set; }
        public string Search { get; set; }

        #endregion // Public Properties

        #region Overrides

        public override string ToString()
        {
            switch (_changeType)
            {
                // Zero means no change flag is set. If both Filter and Path are set, the watch
                // setup is shown, for example "{Filter=*.xml  Path=C:\in}". Otherwise the name and
                // full path are shown.
                case 0:
                    if (_filter != null && Path != null)
                        return "{Filter=" + _filter + "  Path=" + Path + "}";
                    else
                        return "{Name=" + _name + "  FullPath=" + _fullPath + "}";

                // Only an exact Renamed value adds the old name and old path next to the new ones.
                case WatcherChangeTypes.Renamed:
                    return string.Format("{{{0} Name={1} FullPath={2}  OldName={3}  OldFullPath={4}}}", _changeType,
                        _name, _fullPath, _oldName, _oldFullPath);

                // Every other value, including combined flags such as Renamed | Changed, prints
                // the change type with the name and full path.
                default:
                    return string.Format("{{{0} Name={1} FullPath={2}}}", _changeType, _name, _fullPath);
            }
        }

        #endregion // Overrides
    }
}
