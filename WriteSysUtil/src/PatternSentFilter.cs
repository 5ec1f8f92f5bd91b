/*
 * Holds a sentence and its meaning as two strings, both null until assigned, with no behaviour.
 */
namespace WriteSysUtil
{
    public class PatternSentFilter
    {
        private string _sent;
        private string _meaning;
        public string Sent
        {
            get { return _sent; }
            set { _sent = value; }
        }
        public string Meaning
        {
            get { return _meaning; }
            set { _meaning = value; }
        }
    }
}
