/*
 * Holds a content string and a meaning string as two plain get/set properties. Both start as null,
 * and nothing checks them.
 */
namespace WriteSysUtil
{
    public class getWriteModelByPage
    {

        private string _content;
        private string _meaning;


        public string content
        {
            get
            {
                return _content;
            }
            set
            {
                _content = value;
            }
        }
        public string meaning
        {
            get
            {
                return _meaning;
            }
            set
            {
                _meaning = value;
            }
        }
    }
}
