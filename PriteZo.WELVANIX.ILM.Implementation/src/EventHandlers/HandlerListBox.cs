using System.Windows.Forms;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.ILM.Implementation.EventHandlers
{
	using System;
	using System.Diagnostics;
	using System.IO;

	using Microsoft.Practices.Unity;

	using PriteZo.WELVANIX.SharePointConnector.Library;

	/// <summary>
	/// A handler for list box events in the Word Add-in (eg.libraries list box or any others that show up in the future)
	/// Don't change actual events to point to this class but rather change the <see cref="EventFactory" />
	/// to point any event associated with tags and or the like to an implementation that handles the actual event.
	/// </summary>
	[UseCase("020-010-010-040-050")]
	public class HandlerListBox : HandlerBase
	{
		/// <summary>
		/// Invokes on real button click events
		/// </summary>
		/// <param name="sender">Invoking sender</param>
		/// <param name="e">Event args</param>
		public override void Execute(object sender, EventArgs e)
		{
			var element = EventSender as ListBox;
			// Mouse events open the selected file in the library folder. Any other event changes
			// the selected library instead.
			if (EventArgs is System.Windows.Forms.MouseEventArgs)
			{
				// AT: Processing a mouse event routed from HandlerButton to EventFactory to HandlerListBox so process away
				var config = this.Container.Resolve<Configurations>();
				// A SharePoint configuration uses the SharePoint data folder setting. A missing
				// configuration falls back to LibraryLocation.
				string pathNameKey = config?.IsSharePoint ?? false ? "SPLibraryDataFolderPath" : "LibraryLocation";
				string path = AppSettings.GetSetting(pathNameKey);
				// The path and item are joined with no separator, so the setting must end with one
				// for the item to land inside the folder.
				var fullPath = $"{path}{element.SelectedItem}";
				var fi = new FileInfo(fullPath);
				
			
				// When no such file exists, the folder itself is opened, and it is created first
				// if missing.
				if (!fi.Exists)
				{
					fullPath = path;
				if (!Directory.Exists(fullPath))
					{
						Directory.CreateDirectory(fullPath);
					}
				}

			   Process.Start(fullPath);
				return;
			}

			// AT: You've already decided to use a library and it's been added to the presenter content tree
			var libName = element.SelectedItem.ToString();

			var current = AppSettings.GetSetting("SelectedLibrary");
			// Selecting the same library again leaves the setting untouched.
			if (current == libName)
			{
				return; // No need to do anything
			}

			AppSettings.SetSetting("SelectedLibrary", libName);
			Logger.Log("{0}.Execute: AppSettings.SelectedLibrary set to {1}", Name, libName);
		}
	}
}
