using System;

namespace PriteZo.WELVANIX.Global.Common.Library.Results
{
    /// <summary>
    /// Outcome of a request: its data, whether it succeeded, and the messages or exception when
    /// it did not. IsSuccessful starts false; callers set it.
    /// </summary>
    public class RequestResult
    {
        public object Data { get; set; }
        public bool IsSuccessful { get; set; }
        public Exception Exception { get; set; }
        public string FriendlyMessage { get; set; }
        public string DeveloperMessage { get; set; }

        /// <summary>
        /// A direct cast of Data, as EventArgBase.GetData.
        /// </summary>
        public T GetData<T>()
        {
            return (T)Data;
        }
    }

    /// <summary>
    /// Result of a command processor's Execute.
    /// </summary>
    public class ProcessorResult : RequestResult
    {
    }

    /// <summary>
    /// Result a data facade or data access layer returns, and carries on FacadeEventArgs.DalResult.
    /// </summary>
    public class FacadeDalResult : RequestResult
    {
        public FacadeDalResult()
        {
        }

        public FacadeDalResult(object data)
        {
            Data = data;
        }

        /// <summary>
        /// Keeps the source event's args with the data, so FacadeEvent subscribers get both.
        /// </summary>
        public FacadeDalResult(object data, EventArgs eventArgs)
            : this(data)
        {
            EventArgs = eventArgs;
        }

        public EventArgs EventArgs { get; set; }
    }
}
