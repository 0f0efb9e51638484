/*
 * Turns the text of an objectives-and-endpoints table, read from
 * ObjectivesEndpointsEventArgs.ContentControlText, into a list of ObjectivesEndpoints, each
 * holding its own list of Endpoint entries. The three parse methods read the same kind of input in
 * different ways: ParseTable splits on the cell-end character '\a' and alternates objective and
 * endpoint cells, ParseTableR2 splits on paragraph marks and runs a small two-state machine, and
 * ParseTableR1 rewrites control characters into marker strings and walks them with a one-item
 * lookahead. ParseTable and ParseTableR2 find categories by the heading names Primary, Secondary
 * and Tertiary/Exploratory, while ParseTableR1 finds them by a header marker. Titles are built as
 * "CPT:Objectives" or "CPT:Endpoints" plus the category. Each call builds its result from scratch
 * and keeps no state between calls.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.Unity;

using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Common.Library.Entities;
using PriteZo.WELVANIX.Common.Library.Events;
using PriteZo.WELVANIX.Common.Library.Managers;
using PriteZo.WELVANIX.Common.Library.Utils;

namespace PriteZo.WELVANIX.ILM.Implementation.Managers
{
    /// <summary>
    /// Parses objectives and endpoints table data.
    /// </summary>
    public class ObjectivesEndpointsManager : ClassBase
    {        

        #region Dependencies
        /// <summary>
        /// Represents CustomXmlManager instance.
        /// </summary>
        [Dependency]
        public ICustomXmlManager CustomXmlManager { get; set; }


        #endregion

        /// <summary>
        /// Parses Objectives & Endpoints data - specific to migrated data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>

        public IEnumerable<ObjectivesEndpoints> ParseTable(object sender, System.EventArgs e)
        { 
            List<ObjectivesEndpoints> objectives = new List<ObjectivesEndpoints>();
            // A different EventArgs type makes the as-cast yield null, so e must be an
            // ObjectivesEndpointsEventArgs.
            string strData = ((e as ObjectivesEndpointsEventArgs).ContentControlText);

            // Write to the file:

            // Use the line below for debugging
            string debugFile = "D:\\TEMP\\ObjectivesEndpointsXml.txt";
            // The text is dumped only when the debug file already exists, so creating that file is
            // what turns tracing on.
            if (System.IO.File.Exists(debugFile))
            {
                System.IO.File.WriteAllText(debugFile, strData);
            }

            // Word table text ends each cell with '\a', so each element is one cell; Trim below
            // removes the paragraph mark at the cell edge, while marks inside a cell stay and
            // separate endpoints.
            var cells= strData.Split('\a');
            string type = "";
            bool isEndpointCell = true;
            for (int i = 0; i < cells.Length; i++)
            {
                string str = cells[i].Trim();
                // Wrapping the cell in dots matches only a whole heading name, so "Primary"
                // matches but "Prim" or an empty cell does not; the match is case-sensitive.
                if (".Primary.Secondary.Tertiary/Exploratory.".Contains("." + str + "."))
                {
                    type = str;
                    // Together with the loop increment this skips the two cells after a heading; a
                    // heading at index 4 moves the next read to index 7.
                    i = i + 2;
                    continue;
                }
                // Cells before the first heading and blank cells are dropped without touching the
                // objective/endpoint alternation.
                if (string.IsNullOrEmpty(type) || string.IsNullOrEmpty(str))
                    continue;

                // The flag starts true, so the first kept cell flips it to false and becomes an
                // objective, the next becomes its endpoints, and so on; the alternation carries
                // across headings instead of restarting.
                isEndpointCell = !isEndpointCell;

                if (!isEndpointCell)
                {                
                objectives.Add(new ObjectivesEndpoints
                {
                    Title = "CPT:Objectives" + type,
                    Text = str?.Trim(),
                    Index = objectives.Count()
                });
                }
                else
                {
                    // An endpoint cell always follows an objective cell in the alternation, so
                    // Last() is its objective. Example: cells Primary, h1, h2, Obj A, "EP1\rEP2"
                    // give one objective CPT:ObjectivesPrimary at Index 0 with endpoints EP1 and
                    // EP2 at Index 0 and 1.
                    ObjectivesEndpoints epdata = objectives.Last();
                    // Each paragraph in the cell becomes its own endpoint numbered from the
                    // current count; an empty paragraph still yields an endpoint with empty text.
                    foreach (string str1 in str.Split('\r'))
                        epdata.Endpoints.Add(new Endpoint 
                        {
                            Title = "CPT:Endpoints" + type,
                            Text = str1?.Trim(),
                            Index = epdata.Endpoints.Count()
                        });
                }
            }

            return objectives;
        }

       /// <summary>
        /// Parses Objectives & Endpoints data - read objective and endpoints in columns
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       /// <returns></returns>
        public IEnumerable<ObjectivesEndpoints> ParseTableR2(object sender, System.EventArgs e)
        {
            List<string> results_objective = new List<string>();
            List<ObjectivesEndpoints> objectives = new List<ObjectivesEndpoints>();
            ObjectivesEndpointsEventArgs args = e as ObjectivesEndpointsEventArgs;
            string debugFile = "D:\\TEMP\\ObjectivesEndpointsXml.txt";
            if (System.IO.File.Exists(debugFile))
            {
                System.IO.File.WriteAllText(debugFile, args.ContentControlText);
            }

            // Cell ends and vertical tabs become spaces and each paragraph is one entry, so the
            // cells of a row run together and are told apart only by the state machine below.
            List<string> entries = args.ContentControlText.Replace('\a', ' ').Replace('\v', ' ').Split('\r').ToList();
            const int Content = 1;
            const int DATA = 2;
            int index_list = Content;  // By default, index is 1

            bool isTypeTitle = false;

            bool isFound = false;
            bool firstSkipped = false;

            string objectiveType = "Not Assigned";

            // Needs at least two entries or the index throws; when the second entry is
            // "Objectives", the first three entries are dropped.
            if (entries[1].Equals("Objectives", System.StringComparison.InvariantCultureIgnoreCase))
            {
                entries.RemoveRange(0, 3);
            }

            foreach (string str1 in entries)
            {
                // The first remaining entry is always skipped.
                if (!firstSkipped)
                {
                    firstSkipped = true;
                    continue;
                }
                // afterHeading holds whether the previous entry left isFound set; it is ORed back
                // in so the entry right after a heading is still treated as heading territory.
                bool afterHeading = isFound;
                isFound = ".primary.secondary.tertiary/exploratory.".Contains("." + str1.ToLower().Trim() + ".");

                if (isFound)
                {
                    index_list = Content;
                }
                isFound |= afterHeading;

                // Set on the first entry after a heading, this discards the second one as well and
                // returns to Content, so two entries after each heading are never parsed.
                if (isTypeTitle)
                {
                    isTypeTitle = false;
                    index_list = Content;
                    continue;
                }
                // Empty ListValue, new line detection
                bool synchro = !isFound && index_list == DATA && (string.IsNullOrEmpty(str1?.Trim()));
                // A blank entry while collecting endpoints ends the current objective, so the next
                // non-blank entry starts a new one.
                if (synchro)
                    index_list = Content;

                if (!synchro)
                {
                    if (isFound && index_list == Content)
                    {
                        // Only the heading itself reaches here in Content state, so objectiveType holds
                        // the heading text, e.g. "Secondary".
                        objectiveType = str1?.Trim();
                    }
                    // Blank entries in Content state are skipped and leave the state at Content,
                    // so several blank lines between rows are harmless; objectives before any
                    // heading get the category "Not Assigned".
                    if (!isFound && index_list == Content)
                    {
                        if (string.IsNullOrEmpty(str1?.Trim()))
                        {
                            continue;
                        }
                        objectives.Add(new ObjectivesEndpoints
                        {
                            Title = "CPT:Objectives" + objectiveType,
                            Text = str1?.Trim(),
                            Index = objectives.Count()
                        });
                    }

                    // Each entry in DATA state is one endpoint of the latest objective. Example:
                    // Primary, Objective, Endpoint, Obj A, EP1, EP2, blank, Obj B gives Obj A at
                    // Index 0 with EP1 and EP2, then Obj B at Index 1, all in category Primary.
                    if (!isFound && index_list == DATA)
                    {
                        // No Title
                        ObjectivesEndpoints obj = objectives.Last();

                        obj.Endpoints.Add(new Endpoint
                        {
                            Title = "CPT:Endpoints" + objectiveType,
                            Text = str1?.Trim(),
                            Index = obj.Endpoints.Count()
                        });
                    }
                }
                // switch from isType to DataTitle
                if (!synchro && index_list == Content)
                {
                    // After a heading or an objective the parser expects endpoints; the continue
                    // on blank Content entries keeps this from running for them.
                    index_list = DATA;
                }

                // switch from DataEp to Cat
                if (afterHeading && index_list == DATA)
                {
                    // Reached on the entry after a heading: that entry is discarded and
                    // isTypeTitle makes the next one discarded too.
                    isFound = false;
                    isTypeTitle = true;
                    continue;
                }
            }
            return objectives;
        }
        /// <summary>
        /// Parses Objectives & Endpoints data - specific to R1 data in rows - not being used anymore
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public IEnumerable<ObjectivesEndpoints> ParseTableR1(object sender, System.EventArgs e)
        {
            string classMethodName = "ParseTable";

            ObjectivesEndpointsEventArgs args = e as ObjectivesEndpointsEventArgs;

            // Unlike the other two methods, this writes the debug file on every call.
            System.IO.File.WriteAllText("D:\\TEMP\\ObjectivesEndpointsXml.txt", args.ContentControlText);

            // Control characters become markers: paragraph marks split items, cell ends become '*'
            // and vertical tabs '~'.
            string getTable = args.ContentControlText.Replace('\r', '|').Replace('\a', '*').Replace('\v', '~');

            Logger.Log("{0}.{1}: Parsing table data for the Objective/EndpointsContent Control Text", Name, classMethodName, getTable);



            /*
             * T can be:  1. Primary, Secondary, Tertiary, 2.Exploratory ... use for cat in Class
             * 
             *________________________________________________________________
               |     * Primary                                                  |           * Cat
               |     * Primary Objective___Objective................. Header   | * Text      *Class 
               |Text* Objective Description...... Text to Text Left            |            * Index
               |     * Primary Endpoint ______ Endpoint                         |        * Endpoints(Class)
               |     * Endpoint Description..... Endpoint->Text                 |            * Title
               |     * Endpoint Integer ............. Endpoint->Subtitle    Text          * Text
               |     - Text     ....................... Text                      |            * Index
               |     * Primary Endpoint ______  ...Endpoint2                    |
               |     * Endpoint Description.....   EP2                          |
               |     * ............ ........         Data                        |
               |     * Primary Objective_.........   Objective2                 |
               |     * ............................ Left                          |
               |     * Secondary............................. Cat                   |
               |___________________________________________________             |
             * 
             * */

            var getTableList = from item in getTable.Replace("|*|*|*", "|Header|").Split('|') where !string.IsNullOrEmpty(item) select item;

            List<string> results = new List<string>();
            foreach (var t in getTableList)
            {
                // A lone "*" (an empty cell) becomes "-", the Header marker becomes "*" and then
                // an empty string, and a leading cell-end '*' is stripped, so empty strings in
                // results mark category headers.
                string s = t;
                if (s == "*")
                    s = "-";
                if (s == "Header")
                    s = "*";
                if (s.StartsWith("*"))
                    s = s.Substring(1);
                results.Add(s);
            }


            // Every branch below advances i exactly once per iteration, so results[i] is t and
            // results[i + 1] is a one-item lookahead.
            int i = 0;
            int maxPos = results.Count();
            ObjectivesEndpoints objectivesEndpoints = new ObjectivesEndpoints();
            List<ObjectivesEndpoints> loObjectivesEndpoints = new List<ObjectivesEndpoints>();

            bool isTitle = false;     // Left
            bool isText = false;     // Right
            bool isDataText = false;     // Right
            int serialNumber = 0;

            foreach (var t in results)
            {
                // The last item is only ever seen as a lookahead and is never processed itself.
                if (i == maxPos - 1)
                    break;
                var currentPos = results[i + 1];

                // An empty next item means a header marker follows, so endpoint collection stops.
                if (currentPos == string.Empty)
                {
                    isDataText = false;
                }

                if (isDataText)
                {
                    var epd = t;
                    if (t != "-")
                    {
                        // Endpoints are marked for the synopsis only when the category title
                        // contains Primary.
                        objectivesEndpoints.Endpoints.Add(
                            new Endpoint
                            {
                                Title = "CPT:Endpoints"+objectivesEndpoints.Title,
                                IsCheckedForSynopsis = (objectivesEndpoints.Title.Contains("Primary")) ? true : false,
                                Index = serialNumber++,
                                Text = epd
                            }
                        );
                    }
                    // A "-" item starts another objective in the same category whose text is the
                    // following item; endpoint numbering restarts at 0.
                    if (t == "-")
                    {
                        var obj = new ObjectivesEndpoints
                        {
                            Title = objectivesEndpoints.Title,
                            Text = currentPos
                        };

                        loObjectivesEndpoints.Add(obj);
                        objectivesEndpoints = obj;
                        serialNumber = 0;
                    }
                }



                // After a title the parser takes the marker item, then the objective text, then
                // switches to endpoint items.
                if (isText)
                {
                    objectivesEndpoints.Text = t;
                    isText = false;
                    isDataText = true;
                    i++;
                }
                else if (isTitle)
                {
                    isTitle = false;
                    isText = true;
                    i++;
                }
                else
                {
                    // An item followed by a header marker is a category title; slashes are
                    // removed, so Tertiary/Exploratory becomes TertiaryExploratory.
                    if (currentPos == string.Empty)
                    {
                        isDataText = false;
                        objectivesEndpoints = new ObjectivesEndpoints
                        {
                            Title = t.Replace("/", "")
                        };
                        loObjectivesEndpoints.Add(objectivesEndpoints);
                        isTitle = true;
                    }
                    string output = string.Format("{0}.{1}.{2}|   {3} ",
                        isTitle.ToString().Substring(0, 1),
                        isText.ToString().Substring(0, 1),
                        isDataText.ToString().Substring(0, 1),
                        t);
                    i++;
                }

            }

            // Objectives without endpoints are dropped, and the rest are numbered from 0 and
            // prefixed with CPT:Objectives only now, so endpoint titles built earlier carry the
            // bare category.
            List<ObjectivesEndpoints> finalList = loObjectivesEndpoints.Where(l => l.Endpoints.Any()).ToList();

            int serial = 0;
            foreach (var l in finalList)
            {
                l.Index = serial++;
                l.Title = "CPT:Objectives" + l.Title;
            }

            return finalList;
        }
    }
}
