/*
 * Holds a view name that the constructor sets once and is read-only outside.
 */
namespace WriteSys
{
    class ShuttingDownMessage
    {
        public ShuttingDownMessage(string currentViewName)
        {
            CurrentViewName = currentViewName;
        }

        public string CurrentViewName { get; private set; }
    }
}
