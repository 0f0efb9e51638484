// Compile-only stand-in for System.Windows.Interactivity.Behavior<T> (not served as a package
// here): the members the project's behaviors override and read. Nothing attaches it.
namespace System.Windows.Interactivity
{
    public abstract class Behavior<T> : DependencyObject where T : DependencyObject
    {
        protected T AssociatedObject { get; private set; }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
