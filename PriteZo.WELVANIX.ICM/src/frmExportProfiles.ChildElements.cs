/*
 * Fills an XML export tree with text taken from Word content controls. Repeated parent blocks are
 * cloned after a moving cursor element, which the caller holds by ref and which these methods
 * advance. Each new copy's children then get values through the SetValueToChildElement overloads.
 * "Processed" attributes mark finished parents and children so later passes skip them, and
 * "RemoveElement" tags table-driven children. In the overloads, each child takes raw control text,
 * a value looked up in MobjAssociatedValues, or an empty string, decided by its Character,
 * SetMappedValues and DependantOnVariable attributes.
 */
#region using
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using Word = Microsoft.Office.Interop.Word;
using System.Xml.Linq;
#endregion

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmExportProfiles : Form
    {
        /// <summary>
        /// Moves the PobjNextElement cursor to the parent block that should receive
        /// LsContentControlData, creating a new block when needed, and then fills that block's
        /// children.
        /// </summary>
        private void SetDataToNextRelatedElement(XElement LobjXElement, ref XElement PobjNextElement, ref List<XElement> LobjChilds, int LiCount, string LsContentControlData)
        {                                
            // A parent already marked Processed has its copies in place, so the cursor only steps
            // forward instead of inserting another block.
            if (LobjXElement.Parent.Attribute("Processed") != null && Convert.ToBoolean(LobjXElement.Parent.Attribute("Processed").Value))
            {
                // On the first count the cursor restarts just after the template parent; on later
                // counts it walks on from its current position.
                if (LiCount == 1)
                {
                    PobjNextElement = LobjXElement.Parent.NextNode as XElement;
                }
                else
                {
                    PobjNextElement = PobjNextElement.NextNode as XElement;
                }
            }
            else
            {
                // An unprocessed parent is inserted after the cursor, and the cursor moves onto
                // that inserted node, so the next call appends after it.
                PobjNextElement.AddAfterSelf(LobjXElement.Parent);
                PobjNextElement = PobjNextElement.NextNode as XElement;
            }

            // A template with child elements needs its nested children collected first; the list
            // overload then matches them by the name of the template's first child.
            if (LobjXElement.HasElements)
            {
                LobjChilds = GetChildElement(PobjNextElement, LobjChilds);
                SetValueToChildElement(LobjChilds, LobjXElement, LsContentControlData);
                // Resets the ref list so children gathered here are not reused by the next call.
                LobjChilds = new List<XElement>();
            }
            else
            {
                // A leaf template matches the cursor's direct children by its own name.
                SetValueToChildElement(PobjNextElement.Elements(), LobjXElement, LsContentControlData);
            }
        }

        /// <summary>
        /// For one title, pairs each matching label control with the description control in the
        /// same table column and writes that text into the XML. It reuses the cursor's existing
        /// children, fills the template itself, or clones the template, depending on state.
        /// </summary>
        private void FindElementInTableAndAddData(XElement LobjXElement, List<TitleDetails> PobjTitleDetailsList, ref XElement PobjNextElement, ref List<XElement> LobjChilds, ref int LiCount, ref XElement LobjNextElement, TitleDetails LobjTitle, Word.Table LobjTable, ref List<Word.ContentControl> LobjInterventionLablesCCs, string LsTitle)
        {
            // Reading Value assumes the template carries a LookupKeyVariable attribute.
            string LsLableTitle = LobjXElement.Attribute("LookupKeyVariable").Value;
            if (LobjTable != null)
            {
                // Keeps only labels titled like "Key[2]" when ParentIndex is 2. The narrowed list
                // is written back through ref, so the caller sees it too.
                LobjInterventionLablesCCs = LobjInterventionLablesCCs.Where(cc => cc.Title.Equals(LsLableTitle + "[" + LobjTitle.ParentIndex.ToString() + "]")).ToList();
                foreach (Word.ContentControl LobjIntervention in LobjInterventionLablesCCs)
                {
                    // The description is the first control in the table whose title starts with
                    // LsTitle and whose first cell sits in the same column as the label's first
                    // cell.
                    Word.ContentControl LobjIntervDescription = LobjTable.Range.ContentControls.OfType<Word.ContentControl>().Where(cc => cc.Title.StartsWith(LsTitle) && cc.Range.Cells.OfType<Word.Cell>().FirstOrDefault().ColumnIndex == LobjIntervention.Range.Cells.OfType<Word.Cell>().FirstOrDefault().ColumnIndex).FirstOrDefault();
                    // When the cursor is already a copy of the parent block, its existing
                    // same-named children are reused instead of adding new elements.
                    if (PobjNextElement != null && PobjNextElement.Name.LocalName.Equals(LobjXElement.Parent.Name.LocalName, StringComparison.OrdinalIgnoreCase))
                    {
                        LobjChilds = GetChildElement(PobjNextElement, LobjChilds);
                        LobjChilds = LobjChilds.Where(LobjElement => LobjElement.Name.LocalName.Equals(LobjXElement.Name.LocalName, StringComparison.OrdinalIgnoreCase)).ToList();
                        // Every matching child is tagged RemoveElement, including ones that
                        // receive no text.
                        LobjChilds.ForEach(LobjChild => LobjChild.SetAttributeValue("RemoveElement", true));
                        foreach (var LobjXElem in LobjChilds)
                        {
                            // Only the first child not yet Processed takes the text, so successive
                            // labels fill successive children.
                            if (LobjXElem.Name.LocalName.Equals(LobjXElement.Name.LocalName, StringComparison.OrdinalIgnoreCase) && LobjIntervDescription != null && LobjXElem.Attribute("Processed") == null)
                            {
                                LobjXElem.SetValue(LobjIntervDescription.Range.Text);
                                LobjXElem.SetAttributeValue("Processed", true);
                                break;
                            }
                        }
                        LobjChilds = new List<XElement>();
                    }
                    else if (LiCount == 0 && LobjIntervDescription != null)
                    {
                        // The first label fills the template element itself, so no clone is
                        // created.
                        LobjXElement.SetValue(LobjIntervDescription.Range.Text);
                    }
                    else
                    {
                        // Later labels add a clone after the template, or after the last clone, so
                        // their order follows the label order.
                        if (LobjNextElement == null)
                        {
                            LobjXElement.AddAfterSelf(LobjXElement);
                            LobjNextElement = LobjXElement.NextNode as XElement;
                        }
                        else
                        {
                            LobjNextElement.AddAfterSelf(LobjXElement);
                            LobjNextElement = LobjNextElement.NextNode as XElement;
                        }
                        if (LobjIntervDescription != null)
                        {
                            LobjNextElement.SetValue(LobjIntervDescription.Range.Text);
                        }
                    }
                    
                    // The parent is marked Processed only while handling the last title in the
                    // list.
                    if (PobjTitleDetailsList.LastOrDefault().ParentIndex == LobjTitle.ParentIndex && LobjXElement.Parent.Attribute("Processed") == null)
                    {
                        LobjXElement.Parent.SetAttributeValue("Processed", true);
                    }
                    LiCount += 1;
                }
                // Example: with titles whose ParentIndex is 1, 2 and 3, handling title 1 or 2 adds
                // one more parent block for the next title, while title 3 adds none.
                if (PobjTitleDetailsList.LastOrDefault().ParentIndex > 1 && PobjTitleDetailsList.LastOrDefault().ParentIndex != LobjTitle.ParentIndex)
                {
                    if (PobjNextElement != null && PobjNextElement.Name.LocalName.Equals(LobjXElement.Parent.Name.LocalName, StringComparison.OrdinalIgnoreCase))
                    {
                        PobjNextElement.AddAfterSelf(LobjXElement.Parent);
                        PobjNextElement = PobjNextElement.NextNode as XElement;
                    }
                    else
                    {
                        // With no matching cursor, the new block goes right after the template
                        // parent and becomes the cursor.
                        LobjXElement.Parent.AddAfterSelf(LobjXElement.Parent);
                        PobjNextElement = LobjXElement.Parent.NextNode as XElement;
                    }
                }
            }
        }

        /// <summary>
        /// For each child the first branch that matches wins. An "@" child whose name equals the
        /// template's first child gets the raw text, a SetMappedValues child gets the mapped value,
        /// and a dependent child gets the text or an empty string.
        /// </summary>
        private void SetValueToChildElement(List<XElement> PobjChilds, XElement PobjXElement, string PsContentControlData)
        {
            foreach(XElement LobjChild in PobjChilds)
            {
                if (LobjChild.Name.LocalName.Equals(PobjXElement.Elements().FirstOrDefault().Name.LocalName,StringComparison.OrdinalIgnoreCase ) && LobjChild.Attribute("Character") != null && LobjChild.Attribute("Character").Value.Equals("@",StringComparison.OrdinalIgnoreCase))
                {
                    LobjChild.SetValue(PsContentControlData);
                }
                else if (LobjChild.Attribute("SetMappedValues") != null && Convert.ToBoolean(LobjChild.Attribute("SetMappedValues").Value) && MobjAssociatedValues.ContainsKey(PsContentControlData.Trim()))
                {                    
                    // The mapped lookup trims the key, so " A " finds entry "A"; the dependent
                    // branch below uses the untrimmed text.
                    LobjChild.SetValue(MobjAssociatedValues[PsContentControlData.Trim()]);
                }
                else if (LobjChild.Attribute("DependantOnVariable") != null  && MobjAssociatedValues != null && MobjAssociatedValues.ContainsKey(PsContentControlData))
                {
                    // A dependent child keeps the raw text only when the text maps to "Registry
                    // Identifier"; otherwise it is cleared.
                    if(MobjAssociatedValues[PsContentControlData].Equals("Registry Identifier",StringComparison.OrdinalIgnoreCase))
                        LobjChild.SetValue(PsContentControlData);
                    else
                        LobjChild.SetValue("");
                    
                }
            }
        }

        /// <summary>
        /// Leaf variant: children named like the template itself get the raw text, but only when
        /// they have neither SetMappedValues nor DependantOnVariable.
        /// </summary>
        private void SetValueToChildElement(IEnumerable<XElement> PobjChilds, XElement PobjXElement, string PsContentControlData)
        {
            foreach (XElement LobjChild in PobjChilds)
            {
               if (LobjChild.Name.LocalName.Equals(PobjXElement.Name.LocalName,StringComparison.OrdinalIgnoreCase) && LobjChild.Attribute("SetMappedValues") == null && LobjChild.Attribute("DependantOnVariable") == null)
                {
                    LobjChild.SetValue(PsContentControlData);
                }
                else if (LobjChild.Attribute("SetMappedValues") != null && Convert.ToBoolean(LobjChild.Attribute("SetMappedValues").Value) && MobjAssociatedValues.ContainsKey(PsContentControlData.Trim()))
                {
                    LobjChild.SetValue(MobjAssociatedValues[PsContentControlData.Trim()]);
                }
                else if (LobjChild.Attribute("DependantOnVariable") != null  && MobjAssociatedValues != null && MobjAssociatedValues.ContainsKey(PsContentControlData))
                {
                    if (MobjAssociatedValues[PsContentControlData].Equals("Registry Identifier", StringComparison.OrdinalIgnoreCase))
                        LobjChild.SetValue(PsContentControlData);
                    else
                        LobjChild.SetValue("");
                }
            }
        }

        /// <summary>
        /// Variant without a template: any child whose Character is "@" takes the raw text,
        /// whatever its name.
        /// </summary>
        private void SetValueToChildElement(IEnumerable<XElement> PobjChilds, string PsContentControlData)
        {
            foreach (XElement LobjChild in PobjChilds)
            {
                if (LobjChild.Attribute("Character") != null && LobjChild.Attribute("Character").Value.Equals("@", StringComparison.OrdinalIgnoreCase))
                {
                    LobjChild.SetValue(PsContentControlData);
                }
                else if (LobjChild.Attribute("SetMappedValues") != null && Convert.ToBoolean(LobjChild.Attribute("SetMappedValues").Value) && MobjAssociatedValues.ContainsKey(PsContentControlData.Trim()))
                {
                    LobjChild.SetValue(MobjAssociatedValues[PsContentControlData.Trim()]);
                }
                else if (LobjChild.Attribute("DependantOnVariable") != null  && MobjAssociatedValues != null && MobjAssociatedValues.ContainsKey(PsContentControlData))
                {
                    if (MobjAssociatedValues[PsContentControlData].Equals("Registry Identifier", StringComparison.OrdinalIgnoreCase))
                        LobjChild.SetValue(PsContentControlData);
                    else
                        LobjChild.SetValue("");

                }
            }
        }
    }
}
