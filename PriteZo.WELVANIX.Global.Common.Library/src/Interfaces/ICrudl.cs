/*
 * Contract for the five Create, Read, Update, Delete and List operations, each shaped as an event
 * handler taking a sender and EventArgs.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    public interface ICrudl
    {
        void Create(object sender, System.EventArgs e);
        void Read(object sender, System.EventArgs e);
        void Update(object sender, System.EventArgs e);
        void Delete(object sender, System.EventArgs e);
        void List(object sender, System.EventArgs e);
    }
}
