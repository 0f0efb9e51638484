/*
 * Looks up instructional text for Word content controls by tag and raises an event that carries
 * it. ProcessInstructionalTextAsync checks what the sender is and fills the shared event args
 * before raising InstructionalTextEvent. GetInstructionalText gets the items from the derived
 * class, builds the instruction file path from settings, and falls back to "No Instructions
 * Found".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.SharePointConnector.Library;
using InstructionalText = PriteZo.WELVANIX.Office.WordAddIn.Library.Entities.InstructionalText;

namespace PriteZo.WELVANIX.ILM.Data.Dal
{
  [UseCase("020-010-010-020-010")]
  public abstract class InstructionalTextDalBase : ClassBase, IInstructionalTextDal
  {
    /// <summary>
    /// Called on every GetInstructionalText call, so a collection of controls triggers one fetch
    /// per control.
    /// </summary>
    public abstract IEnumerable<InstructionalText> GetInstructionalData();

    public event EventHandler<InstructionalTextEventArgs> InstructionalTextEvent;

    public void ProcessInstructionalTextAsync(object sender, EventArgs e)
    {
      var controls = sender as ContentControls;
      var control = sender as ContentControl;
      // The code below assumes e is an InstructionalTextEventArgs; otherwise this cast yields
      // null.
      var eventArgs = e as InstructionalTextEventArgs;

      if (controls != null)
      {
        foreach (ContentControl cc in controls)
        {
          Logger.Log("base:{0}.ProcessInstructionalTextAsync(InstructionalTextEventArgs.Controls ... )", Name);
          // One args object is overwritten for each control, so handlers see only the current tag
          // and text during each invocation.
          eventArgs.ContentControlTag = cc.Tag;
          eventArgs.Text = GetInstructionalText(cc.Tag);
          OnInstructionalTextEvent(sender, e);
        }
        return;
      }

      if (control != null)
      {
        Logger.Log("base:{0}.ProcessInstructionalTextAsync(InstructionalTextEventArgs.Control={1})", Name, control.Tag);
        var tagId = control.Tag;

        // A tag already set on the args takes precedence over the control's own tag.
        if (eventArgs.ContentControlTag != null) tagId = eventArgs.ContentControlTag;

        eventArgs.Text = GetInstructionalText(tagId);
      }

      // This runs when the sender is neither a single control nor a collection of controls.
      if (control == null)
      {
        Logger.Log("base:{0}.ProcessInstructionalTextAsync(InstructionalTextEventArgs.ContentControlTag={1})", Name,
            eventArgs.ContentControlTag);
        eventArgs.Text = GetInstructionalText(eventArgs.ContentControlTag);
      }

      // For a single control, or for a sender that is neither kind, the event is raised exactly
      // once.
      OnInstructionalTextEvent(sender, e);
    }

    public string GetInstructionalText(string tag)
    {
      Logger.Log("base:{0}.GetInstructionalText", Name);

      var instructionalItems = GetInstructionalData();

      // The warning fires only when the data loaded but is empty, the tag is
      // AboutBuiltInLibraries, and the document property is set and not CPT. This path returns
      // null, whereas the other paths return text.
      if (instructionalItems != null &&
          !instructionalItems.Any() &&
          !string.IsNullOrEmpty(tag) &&
          (tag.Equals("AboutBuiltInLibraries")) &&
          !string.IsNullOrEmpty(AppSettings.DocPropertyValue) &&
          AppSettings.DocPropertyValue != "CPT")
      {
        MessageBox.Show($"The Add-In will not display instructions as {AppSettings.DocPropertyValue}.Instructions.xml does not exist.", "WELVANIX Intelligent Library Management",
          MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return null;
      }

      var connector = Container.Resolve<Configurations>();
      var instructionFile = string.Empty;

      instructionFile = (connector != null && connector.IsSharePoint)
        ? AppSettings.GetSetting("SPInstructionalText")
        : AppSettings.GetSetting("InstructionLocation");

      // The path is plain concatenation, so a setting "C:\Inst\" with property "ABC" gives
      // "C:\Inst\ABC.Instructions.xml". Without a trailing separator, the path runs together.
      instructionFile = instructionFile + AppSettings.DocPropertyValue + ".Instructions.xml";

      var instructionalText = string.Empty;

      if (instructionalItems != null && !string.IsNullOrEmpty(tag) && System.IO.File.Exists(instructionFile))
        instructionalText = instructionalItems.GetInstructionalText(tag.Trim());

      // Text made only of newlines also counts as empty.
      if (string.IsNullOrEmpty(instructionalText.Replace(Environment.NewLine, "")))
        instructionalText = "No Instructions Found";

      return instructionalText;
    }

    protected virtual void OnInstructionalTextEvent(object sender, EventArgs e)
    {
      Logger.Log("base:{0}.OnInstructionalTextEvent", Name);
      InstructionalTextEvent?.Invoke(sender, e as InstructionalTextEventArgs);
    }
  }
}
