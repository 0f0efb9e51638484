/*
 * Contract for the instructional-text data layer: it returns all entries at once, or the text for
 * a single tag.
 */
using System;
using System.Collections.Generic;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    [UseCase("020-020-010-030-120-070")]
    public interface IInstructionalTextDal
    {
        event EventHandler<InstructionalTextEventArgs> InstructionalTextEvent;
        /// <summary>
        /// Returns void, so any result can reach callers only through InstructionalTextEvent or
        /// other side effects, not through a return value.
        /// </summary>
        void ProcessInstructionalTextAsync(object sender, EventArgs e);

        /// <summary>
        /// Returns the Data about instruction text.
        /// </summary>
        /// <returns></returns>
        IEnumerable<InstructionalText> GetInstructionalData();

        string GetInstructionalText(string tag);
    }
}
