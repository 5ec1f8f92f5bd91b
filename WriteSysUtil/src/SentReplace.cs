/*
 * Pairs a source sentence, srcSent, with a target sentence, tarSent, as two plain string
 * properties. Both start as null, and nothing checks or compares them.
 */
namespace WriteSysUtil
{
    public class SentReplace
    {
        private string _srcSent;
        private string _tarSent;


        public string srcSent
        {
            get
            {
                return _srcSent;
            }
            set
            {
                _srcSent = value;
            }
        }
        public string tarSent
        {
            get
            {
                return _tarSent;
            }
            set
            {
                _tarSent = value;
            }
        }
    }
}
