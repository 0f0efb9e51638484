/*
 * Filter settings for library lists: three string lists (therapeutic areas, participants, custom
 * filters) plus a Flags string. The string constructor parses the form
 * areas|participants|custom|flags, with items separated by commas, and ToString writes that same
 * form back. Boolean options such as IsLegacyCheckBypassed are kept as letters inside Flags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;


namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    [UseCase("020-020-010-030-070-150")]
    public sealed class LibraryFilterEventArgs : EventArgs
    {
        public LibraryFilterEventArgs(IEnumerable<string> fileList) : this()
        {
            AvailableLibraries = new List<string>(fileList);
        }

        public LibraryFilterEventArgs(string filterInfo)
        {
            FilterInfo = filterInfo;

            // Any parse error is swallowed and keeps what was set so far: for 'A|B', reading
            // loadLists[2] throws after the areas and participants are filled, and CustomFilters
            // then falls back to an empty list.
            try
            {
                // A null input parses ToString of the still-empty state, '|||', which splits into
                // four empty parts and gives each list one empty entry.
                if (filterInfo == null)
                {
                    filterInfo = ToString();
                }

                string[] loadLists = filterInfo.Split('|');

                if (loadLists.Length == 1)
                {
                    TherapeuticAreas = new List<string>();
                    Participants = new List<string>();
                    CustomFilters = new List<string>();

                    TherapeuticAreas.Add(filterInfo);
                }
                else
                {
                    // Parts are split on commas with no trimming or dropping of blanks: 'A,
                    // B|C||L' gives areas 'A' and ' B', participants 'C', custom filters [''] and
                    // Flags 'L'.
                    TherapeuticAreas = new List<string>(loadLists[0].Split(','));
                    Participants = new List<string>(loadLists[1].Split(','));
                    CustomFilters = new List<string>(loadLists[2].Split(','));

                    if (loadLists.Length > 3)
                    {
                        Flags = loadLists[3];
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// The getter replaces a null list with a new empty one, so a list that was assigned null
        /// reads back empty, never null.
        /// </summary>
        public List<string> TherapeuticAreas
        {
            get
            {
                if (_therapeuticAreas == null)
                {
                    _therapeuticAreas = new List<string>();
                }

                return _therapeuticAreas;
            }
            set { _therapeuticAreas = value; }
        }

        public List<string> Participants
        {
            get
            {
                if (_participants == null)
                {
                    _participants = new List<string>();
                }

                return _participants;
            }
            set { _participants = value; }
        }

        public List<string> CustomFilters
        {
            get
            {
                if (_customFilters == null)
                {
                    _customFilters = new List<string>();
                }

                return _customFilters;
            }
            set { _customFilters = value; }
        }

        public string FilterInfo { get; set; }

        public List<string> AvailableLibraries { get; set; }

        public string Flags { get; set; } = "";

        /// <summary>
        /// Tells a Unity container to build instances through this parameterless constructor.
        /// </summary>
        [InjectionConstructor]
        public LibraryFilterEventArgs()
        {
            TherapeuticAreas = new List<string>();
            Participants = new List<string>();
            CustomFilters = new List<string>();
        }

        /// <summary>
        /// Writes the form the string constructor parses; with empty lists and Flags 'L' it returns
        /// '|||L'.
        /// </summary>
        public override string ToString()
        {
            string commaSepTherapeuticAreaValues = string.Join(",", TherapeuticAreas);
            string commaSepParticipantValues = string.Join(",", Participants);
            string commaSepCustomFilterValues = string.Join(",", CustomFilters);

            string returnString = commaSepTherapeuticAreaValues + "|" + commaSepParticipantValues + "|" +
                           commaSepCustomFilterValues + "|" + Flags;

            return returnString;
        }

        #region New Version :: Filter Information

        public bool IsFilterListReset { get; set; }

        public bool IsOnlyShowingCurrentVersion { get; set; }

        public bool IsLegacyCheckBypassed
        {
            get
            {
                return CheckForFlag("L");
            }

            set
            {
                SetFlagsValue("L", value);
            }
        }



        private List<string> _therapeuticAreas;
        private List<string> _participants;
        private List<string> _customFilters;

        /// <summary>
        /// Removes every copy of the letter first and then appends it once when state is true:
        /// Flags 'LXL' becomes 'X' when set to false and 'XL' when set to true.
        /// </summary>
        private void SetFlagsValue(string flag, bool state)
        {
            Flags = Flags.Replace(flag, "");

            if (state)
            {
                Flags += flag;
            }
        }

        public bool CheckForFlag(string flag)
        {
            bool returnValue = Flags.Contains(flag);
            return returnValue;
        }

        #endregion
    }
}
