/*
 * Loads the instruction entries for the current document property value from an XML file in the
 * instruction folder and caches them on the instance. A flag named "IsInstructionTextPresent"
 * decides whether to reload. The flag is read from the parent container when there is one. A load
 * happens when the flag is true or not registered, or when nothing is cached yet. Each load sets
 * the flag to false, so later calls return the cached list until something registers true again.
 * Before reading, the folder is created if it is missing and an older CPT instructions file is
 * renamed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.Library.Constants;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.ILM.Data.Dal;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.SharePointConnector.Library;
using InstructionalText = PriteZo.WELVANIX.Office.WordAddIn.Library.Entities.InstructionalText;

namespace PriteZo.WELVANIX.Data.Folder.Dal
{
    /// <summary>
    /// Embedded instructional text data store
    /// </summary>
    [UseCase("020-010-010-020-010")]
    public class EmbeddedInstructionalTextDal : InstructionalTextDalBase
    {
        /// <summary>
        /// Cached result of the last load, returned as is while the flag stays false.
        /// </summary>
        private IEnumerable<InstructionalText> _instructionList;

        public const string CompanySpecific = "CompanySpecific.xml";
        public const string UserInstructional = "UserInstructions.xml";

        /// <summary>
        /// Get the content of the CPT instructional text file
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<InstructionalText> GetInstructionalData()
        {
            Logger.Log("{0}.GetInstructionalData", Name);
            // Supplies the file name prefix used for the instructions file below.
            var dv = AppSettings.DocPropertyValue;
            // Gets the Attribute Instruction setting
            bool containerInd = true;

            // The flag lives in the parent container so every child container shares one value.
            var containerDi = Container.Parent != null ? Container.Parent : Container;


            if (containerDi.IsRegistered<bool>("IsInstructionTextPresent"))
            {
                containerInd = containerDi.Resolve<bool>("IsInstructionTextPresent");
            }
            if (containerInd || _instructionList == null)
            {
                var xmlText = "";
                // Cleared before loading, so a parse failure below still leaves the flag false and
                // the old cache in place.
                containerDi.RegisterInstance("IsInstructionTextPresent", false);
                var TechEnabledInstructions = AppSettings.GetSetting("EmbeddedUserInstructions");
                var oldInstructionFile = AppSettings.GetSetting("OldDirectory");
                Configurations sp = null;
                if (containerDi.IsRegistered<Configurations>())
                {
                    sp = Container.Resolve<Configurations>();
                    if (sp.SourceType == "SharePoint")
                    {
                        sp.IsSharePoint = true;
                    }
                }

                // The SharePoint folder setting is used when the configuration source type is
                // "SharePoint" or IsSharePoint is already set.
                var instructionLocation = sp != null && sp.IsSharePoint ? AppSettings.GetSetting("SPInstructionalText") : AppSettings.GetSetting("InstructionLocation");

                var cptCoreInstructions = string.Concat(instructionLocation, "CPT Core Backbone ContentTeam.xml");

                var userInstructions = "";

                // Plain concatenation, so the location must end with a separator: "C:\Inst\" and
                // "ABC" give "C:\Inst\ABC.Instructions.xml".
                userInstructions = String.Concat(instructionLocation, dv, ".Instructions.xml"); ;

                if (!Directory.Exists(instructionLocation))
                {
                    Directory.CreateDirectory(instructionLocation);
                }
                string src = string.Empty;
                string dst = string.Empty;

                // Any "CPT..." entry renames CPT.Instructional.xml to CPT.Instructions.xml.
                // An existing destination is kept and the old file left where it is.
                foreach (var inst in CptCommonConstants.InstructionsFiles)
                {
                    if (inst.StartsWith("CPT"))
                    {
                        src = instructionLocation + "CPT.Instructional.xml";
                        dst = instructionLocation + "CPT.Instructions.xml";
                    }
                    else
                    {
                        src = instructionLocation + inst; ;
                        dst = instructionLocation + inst;
                    }
                    if (File.Exists(src) && !File.Exists(dst))
                    {
                        File.Move(src, dst);
                    }
                }


                if (File.Exists(userInstructions))
                {
                    xmlText = File.ReadAllText(userInstructions);
                }
                else
                {
                    // A missing file is not an error; it caches and returns an empty list.
                    _instructionList = new List<InstructionalText>();
                    return _instructionList;
                }

                // Throws on empty or malformed XML, and the exception reaches the caller.
                var xmlRoot = XElement.Parse(xmlText);
                _instructionList = xmlRoot.XmlToInstructionalTextList();
                return _instructionList;
            }
            else
            {
                return _instructionList;
            }
        }
    }
}
