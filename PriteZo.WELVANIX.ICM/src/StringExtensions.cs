using System.Text.RegularExpressions;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Clean-ups of the text the content export copies out of the document.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>Drops the &lt;ins&gt; tags (with their colour attributes) that mark inserted text, keeping the text.</summary>
        public static string RemoveINSColor(this string PsText)
        {
            return Regex.Replace(PsText, @"</?ins\b[^>]*>", string.Empty, RegexOptions.IgnoreCase);
        }

        /// <summary>Drops the comment/annotation marks ([A1], &lt;annotation&gt; tags) that come with copied text.</summary>
        public static string RemoveUnwantedAnnotationTags(this string PsText)
        {
            return Regex.Replace(PsText, @"</?annotation\b[^>]*>|\[[A-Za-z]{1,3}\d+\]", string.Empty, RegexOptions.IgnoreCase);
        }
    }
}
