using System;
using System.IO;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Results;

namespace PriteZo.WELVANIX.Global.Common.Library.Processors
{
    /// <summary>
    /// Deletes the files named in the request's string list; names of files that do not exist are
    /// passed over. The result lists the files removed.
    /// </summary>
    public class ProcessorFileRemove
    {
        public ProcessorResult Execute(object sender, EventArgs e)
        {
            var result = new ProcessorResult { IsSuccessful = true };
            var removed = new System.Collections.Generic.List<string>();
            try
            {
                foreach (var file in ((ListEventArgs)e).StringList)
                {
                    if (!File.Exists(file)) continue;
                    File.Delete(file);
                    removed.Add(file);
                }
                result.FriendlyMessage = $"Library folder purged - {removed.Count} files removed";
            }
            catch (Exception exception)
            {
                result.IsSuccessful = false;
                result.Exception = exception;
                result.FriendlyMessage = "Library folder could not be purged";
            }
            result.Data = removed;
            return result;
        }
    }
}
