/*
 * Holds a list of strings that library events or a payload call can refill. The constructor
 * subscribes to the aggregator's LibraryEvent, and only Payload events replace ListData with the
 * event's data. PopulateControlFromPayLoad replaces the list in the same way from content control
 * event args.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;


namespace PriteZo.WELVANIX.Common.Library.Controls
{
    public class MockUserControl : IUserControl
    {
        public event EventHandler<EventArgs> GenericEvent;

        public List<string> ListData { get; set; }

        public int Width { get; set; }

        public bool IsAuthorized { get; set; }

        public void ShowView()
        {
        }

        //Constructor
        public MockUserControl(IEventAggregator eventAggregator)
        {
            // Created before the subscription, so both the event handler and
            // PopulateControlFromPayLoad always find a list to clear and refill.
            ListData = new List<string>();

            // subscribe to the library event
            eventAggregator.GetEvent<LibraryEvent>().Subscribe((args) =>
            {
                // Events of any other library type leave ListData as it was.
                if (args.LibraryType != LibraryType.Payload)
                {
                    return;
                }

                // Clearing first makes each event a full replacement: a list of {a, b} followed by
                // Data {c} ends as {c}.
                ListData.Clear();
                foreach (string data in args.Data)
                {
                    ListData.Add(data);
                }
            });
        }

        public void PopulateControlFromPayLoad(object sender, EventArgs e)
        {
            ContentControlEventArgs args = e as ContentControlEventArgs;

            // Clear out the existing items
            ListData.Clear();

            // UserControlData is typed as object, so it is cast to IEnumerable, and the string
            // loop variable casts each item in turn.
            foreach (string data in (System.Collections.IEnumerable)args.UserControlData)
            {
                ListData.Add(data);
            }
        }

        protected virtual void OnButtonClick()
        {
            GenericEvent?.Invoke(this, EventArgs.Empty);
        }


        public object DataContext { get; set; }
    }
}
