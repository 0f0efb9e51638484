using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace PriteZo.WELVANIX.ILM.Implementation.EventHandlers
{
	/// <summary>
	/// A handler for mouse events in the Word Add-in (eg.you want mouse clicks for small text boxes)
	/// Don't change mouse events to point to this class - rather change the <see cref="EventFactory"/>
	/// to point all mouse events associated with tags/whatever to an implementation in this class handle them cleanly.
	/// </summary>
	[UseCase("020-010-010-040-060")]
	public class HandlerMouse : HandlerBase
	{
		/// <summary>
		/// Invokes on real button click events
		/// </summary>
		/// <param name="sender">Invoking sender</param>
		/// <param name="e">Event args</param>
		public override void Execute(object sender, EventArgs e)
		{
			var myBox = EventSender as TextBox;
			var nonEditableLink = myBox.SelectedText.Trim();

			// At least two characters are needed before the drive colon can be checked.
			if (nonEditableLink.Length <= 1)
			{
				return;
			}

			// Only a selection with a colon as its second character and ending in .xml is opened,
			// for example C:\a\b.xml.
			if (!(nonEditableLink[1] == ':' && nonEditableLink.EndsWith(".xml")))
			{
				return;
			}

			Process.Start(nonEditableLink);
			// The matching .png is opened too. Every ".xml" in the path is replaced, not only the
			// extension.
			Process.Start(nonEditableLink.Replace(".xml", ".png"));
		}
	}
}
