/*
 * View model base with property-change notification and a single command. The command's execute
 * and can-execute queries are each logged and then published as ProcessEvent messages through the
 * event aggregator.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Base
{
    using Microsoft.Practices.Prism.Commands;
    using System.ComponentModel;
    using Interfaces;
    using PriteZo.WELVANIX.Global.Common.Library.Types;
    using PriteZo.WELVANIX.Global.Common.Library.Events;

    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/gg405484(v=pandp.40).aspx
    /// </summary>
    public class ViewModelBase : ClassBase, IViewModel
    {
        private string _status;
        public event PropertyChangedEventHandler PropertyChanged;
        private DelegateCommand<object> _eventAggregatorCommand;

        public DelegateCommand<object> EventAggregatorCommand
        {
            get
            {
                // The command is created on first read. The setter can replace it, and setting
                // null makes the next read build a new one.
                if (_eventAggregatorCommand == null)
                {
                    _eventAggregatorCommand = new DelegateCommand<object>(
                        HandleEventAggregatorCommandExecute,
                        HandleEventAggregatorCommandCanExecute);
                }
                return _eventAggregatorCommand;
            }
            set { _eventAggregatorCommand = value; }
        }

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public string Status { get { return _status; } set { _status = value; OnPropertyChanged("Status"); } }

        public void HandleEventAggregatorCommandExecute(object commandParameter)
        {
            // EventAggregator from the base class must be set, otherwise this throws. The payload
            // carries the command parameter as Data.
            var args = new CommandEventArgs(CommandEventType.Execute, this);
            this.EventAggregator
                .GetEvent<ProcessEvent>()
                .LogAndPublish(Logger,this, nameof(HandleEventAggregatorCommandExecute), new ProcessEventArgs()
                {
                    EventArgs = args, Data = commandParameter, ProcessEventType = ProcessEventType.EventAggregatorCommand
                }, $"{args.EventType} {commandParameter}");
        }

        public bool HandleEventAggregatorCommandCanExecute(object commandParameter)
        {
            // The result is read from args after publishing, so a subscriber that sets
            // IsCanExecute on this same object can veto the command. Every CanExecute query also
            // writes a log line.
            var args = new CommandEventArgs(CommandEventType.CanExecute, this) { IsCanExecute = true };
            this.EventAggregator
                .GetEvent<ProcessEvent>()
                .LogAndPublish(Logger,this, nameof(HandleEventAggregatorCommandCanExecute), new ProcessEventArgs()
                {
                    EventArgs = args, Data = commandParameter, ProcessEventType = ProcessEventType.EventAggregatorCommand
                }, $"{args.EventType} {commandParameter}  CanExceute={args.IsCanExecute}");
            return args.IsCanExecute;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnPropertyChanged(string propertyName, string value)
        {
            
            if (PropertyChanged != null)
            {
                // Handlers receive value, not this view model, as the sender.
                PropertyChanged(value, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
