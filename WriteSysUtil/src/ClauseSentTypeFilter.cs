/*
 * Carries one word key string as a filter value; it starts null.
 */
namespace WriteSysUtil
{
    public class ClauseSentTypeFilter
    {
        private string _wordKey;
        public string WordKey
        {
            get { return _wordKey; }
            set { _wordKey = value; }
        }
    }
}
