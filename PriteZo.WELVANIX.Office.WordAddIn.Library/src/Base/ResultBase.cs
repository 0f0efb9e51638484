/*
 * Describes the outcome of an operation: a success flag, a developer message, a user-facing
 * message and any caught exception.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Base
{
    [UseCase("020-020-010-030-020-020")]
    public class ResultBase
    {
        public ResultBase()
        {
            // Every new result starts out successful, so a caller reporting a failure must set
            // this to false.
            IsSuccessful = true;
        }

        public string DeveloperMessage { get; set; }

        public Exception Exception { get; set; }

        public string FriendlyMessage { get; set; }

        public bool IsSuccessful { get; set; }
    }
}
