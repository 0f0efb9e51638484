/*
 * Assigns the given dock position to an Office custom task pane, as an extension method on
 * CustomTaskPane.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Tools;

namespace PriteZo.WELVANIX.ILM.Implementation.Extensions
{
    public static class DockPositionExtension
    {
        public static void SetDockPosition(this CustomTaskPane taskPane, MsoCTPDockPosition position)
        {
            taskPane.DockPosition = position;
        }
    }
}
