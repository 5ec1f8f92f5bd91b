/*
 * Declares a view that is notified on activation with an untyped state object.
 */
using Bookvar.ObjectModel.Actions;
using Bookvar.UI;
namespace WriteSys
{
    internal interface IView
    {
        void Activated(object state);
    }
}
