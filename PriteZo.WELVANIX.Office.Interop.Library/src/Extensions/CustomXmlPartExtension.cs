/*
 * Picks the first custom XML part of a Word document whose namespace matches a given one. It
 * returns null when the collection is null or no part matches.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Office.Interop.Library.Extensions
{
    public static class CustomXmlPartExtension
    {
        public static CustomXMLPart FirstOrDefaultPart(this CustomXMLParts customXmlParts)
        {
            if (customXmlParts == null)
            {
                return null;
            }

            CustomXMLPart first = null;
            foreach (var part in customXmlParts)
            {
                first = (CustomXMLPart)part;
                // Only the first element is needed, so the loop stops after one cast; an empty
                // collection leaves first null.
                break;
            }

            return first;
        }

        public static CustomXMLPart GetCustomXmlPart(this Document wordDocument, string ns)
        {
            // SelectByNamespace may yield several parts, and only the first in enumeration order
            // is kept.
            return wordDocument.CustomXMLParts.SelectByNamespace(ns).FirstOrDefaultPart();
        }
    }
}
