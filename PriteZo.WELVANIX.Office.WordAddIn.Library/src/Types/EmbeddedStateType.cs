using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Types
{
    /// <summary>
    /// Determines if a library content control exist, or had to be created.
    /// </summary>
    /// <seealso cref="System.Enum" />
    [UseCase("020-020-010-030-180-030")]
    public enum EmbeddedStateType
    {
        /// <summary>
        /// Default value of an unassigned field of this type.
        /// </summary>
        NotDefined = 0,
        Created = 1,
        Existed = 2,
        NotAvailable = 3,
        Unknown = 4,
        Embedded = 5,
        DoesNotExistAndNotEmbedded = 6,
        // The file was already on disk (read, not created).
        Exists = Existed,
        Scarfed = Existed
    }
}
