/*
 * Holds plain data types for document controls. CptControl carries an id, a title and a text.
 * Endpoint extends it with a position, a heading and a synopsis-selection flag. CustomXmlTags
 * pairs an objective tag with an endpoint tag and offers constant tag names for the primary,
 * secondary and tertiary/exploratory levels.
 */
using System;
using System.Diagnostics;

namespace PriteZo.WELVANIX.Common.Library.Entities
{
    [DebuggerDisplay("{Id} {Title} {Text}")]
    public class CptControl
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }

        public CptControl()
        {
        }

        public CptControl(string id, string title, string text)
        {
            this.Id = id;
            this.Title = title;
            this.Text = text;
        }
    }

    public class CustomXmlTags
    {
        public const string CptPrimaryObjective = "CPT:ObjectivesPrimary";
        public const string CptPrimaryEndpoint = "CPT:EndpointsPrimary";
        public const string CptSecondaryObjective = "CPT:ObjectivesSecondary";
        public const string CptSecondaryEndpoint = "CPT:EndpointsSecondary";
        public const string CptTertiaryObjective = "CPT:ObjectivesTertiaryExploratory";
        public const string CptTertiaryEndpoint = "CPT:EndpointsTertiaryExploratory";
        public string ObjectiveTag { get; set; }
        public string EndpointTag { get; set; }

        public CustomXmlTags(string objectiveTag, string endpointTag)
        {
            this.ObjectiveTag = objectiveTag;
            this.EndpointTag = endpointTag;
        }
    }

    public class Endpoint : CptControl
    {
        /// <summary>
        /// Only code in this assembly can set the heading.
        /// </summary>
        public string Heading { get; internal set; }
        public int Index { get; set; }
        /// <summary>
        /// When true, ProcessorUpdateSynopsis.UpdateSynopsisTable includes this endpoint in the
        /// synopsis as "objectiveIndex.endpointIndex", for example "1.2".
        /// </summary>
        public bool IsCheckedForSynopsis { get; set; }
        public override string ToString()
        {
            // For example, Index 2, Title "Safety", Id "e7" and Text "AEs", checked, give "2:
            // Safety /e7 /AEs /Synopsis=True".
            return string.Format("{0}: {1} /{2} /{3} /Synopsis={4}", Index, Title, Id, Text, IsCheckedForSynopsis);
        }
    }
}
