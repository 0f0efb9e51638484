using System.Collections.Generic;
using System.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Entities
{
    /// <summary>
    /// <para><see cref="DoublyLinkedListItem"/> simply supports a one way list (bi-directional) so I don't have to
    /// manage the list doing instance comparisons when I move about.
    /// </para>
    /// </summary>
    [UseCaseAttribute("020-020-010-030-060-010")]
    public class DoublyLinkedListItem
    {
        /// <summary>
        /// <para>Gets the typed instance of the object (any class derived from this class).
        /// This most hand when moving about and you need to get back to the original derived
        /// object for access.</para>
        /// </summary>
        /// <typeparam name="T">The <see cref="Type"/> to return to.</typeparam>
        /// <returns>The <see cref="T"/> derived object.</returns>

        public T GetTypedInstance<T>()
        {
            // Casting through object lets any T compile. At run time T must be the item's actual
            // type or one of its bases, or InvalidCastException is thrown.
            return (T)(object)this;
        }
        /// <summary>
        /// <para>Gets or sets the next bookmark.</para>
        /// </summary>
        /// <value>The <see cref="DoublyLinkedListItem"/>.</value>
        public object Next { get; set; }

        /// <summary>
        /// <para>Gets or sets the prior bookmark.</para>
        /// </summary>
        /// <value>The <see cref="DoublyLinkedListItem"/>.</value>
        public object Previous { get; set; }

        /// <summary>
        /// <para>Gets or sets the tag.</para>
        /// </summary>
        /// <value>The <see cref="string" /> representing the tags name.</value>
        /// <remarks>This tag must be unique in the document.</remarks>
        public object Tag { get; set; }
    }

    /// <summary>
    /// <para><see cref="DoublyLinkedListItem"/>.</para>
    /// </summary>
    public static class DoublyLinkedListExtension
    {
        /// <summary>
        /// <para><see cref="DoublyLinkedListItem"/> DoubleLinkedListExtension.</para>
        /// </summary>
        /// <param name="collection">The List to add the <see cref="DoublyLinkedListItem"/> object to.</param>
        /// <param name="data">The <see cref="DoublyLinkedListItem"/> to be added.</param>
        public static void AddToLinkedList(this List<DoublyLinkedListItem> collection, DoublyLinkedListItem data)
        {
            // The new item is linked only to the current last element. Items inserted by other
            // means or removed from the list are never relinked.
            var last = collection.LastOrDefault();

            collection.Add(data);
            
            // The first item keeps whatever Previous it had. The new item's Next is never reset.
            if (last == null)
                return;

            data.Previous = last;
            last.Next = data;
        }
        
        /// <summary>
        /// Finds the first <see cref="DoublyLinkedListItem"/> that has the supplied
        /// search criteria in its Tag.
        /// </summary>
        /// <typeparam name="T">The <see cref="Type" /> of the object to find and return.</typeparam>
        /// <param name="collection">The <see cref="List{T}"/> to be searched withing.</param>
        /// <param name="srchFor">The <see cref="Type" /> to be retrieved.</param>
        /// <returns>The <see cref="T"/> corresponding to the <see cref="DoublyLinkedListItem"/>.</returns>
        public static T FindStringInTag<T>(this List<DoublyLinkedListItem> collection, string srchFor)
        {
            // This is a linear scan that returns the first match. Tags compare by ToString with
            // ordinal equality.
            foreach (DoublyLinkedListItem item in collection)
            {
                // A null Tag throws NullReferenceException. A matching item that is not a T throws
                // InvalidCastException.
                if (item.Tag.ToString() == srchFor)
                    return (T)(object)item;
            }
            // When nothing matches, the result is null for reference types and the zero value for
            // value types.
            return default(T);
        }

        /// <summary>
        /// Move to the next bookmark in the doublylinkedbookmarkList and return typed instance or null.
        /// </summary>
        /// <param name="current"> A <see cref="DoublyLinkedListItem"/>.</param>
        /// <returns>The next <see cref="DoublyLinkedListItem"/>.</returns>
        public static DoublyLinkedListItem MoveNext(this DoublyLinkedListItem current)
        {
            // Next is typed object, so any value that is not an item also gives null.
            return current.Next as DoublyLinkedListItem;
        }

        /// <summary>
        /// <para>Move to the previous bookmark in the doublylinkedbookmarkList and return typed instance or null.</para>
        /// </summary>
        /// <param name="current">A <see cref="DoublyLinkedListItem"/>.</param>
        /// <returns>The previous <see cref="DoublyLinkedListItem"/>.</returns>
        public static DoublyLinkedListItem MovePrevious(this DoublyLinkedListItem current)
        {
            return current.Previous as DoublyLinkedListItem;
        }
    }
}
