/*
 * Returns a new Singleton lifetime manager on every read of the property.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Entities
{
    public class Lifetime
    {
        public static Singleton Singleton
        {
            get { return new Singleton(); }
        }
    }
}
