/*
 * Holds a word key string and an integer level as a plain pair of properties, each backed by its
 * own field with no checks.
 */
namespace WriteSysUtil //语句搭配、词语搭配
{
    public class ClauseSentWordFilter
    {
        private string _wordKey;
        private int  _cmbLevel;


        public  string WordKey
        {
            get { return _wordKey; }
            set { _wordKey = value; }
        }

        public int  CmbLevel
        {
            get { return _cmbLevel; }
            set { _cmbLevel = value; }
        }
      
    }


    
}
