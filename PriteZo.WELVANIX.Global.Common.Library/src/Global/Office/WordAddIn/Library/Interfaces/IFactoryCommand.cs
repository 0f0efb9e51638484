/*
 * Returns a concrete object of a caller-chosen type for an event.
 */
namespace Global.Office.WordAddIn.Library.Interfaces
{
    public interface IFactoryCommand
    {
        T GetConcrete<T>(object sender, System.EventArgs e);
    }
}
