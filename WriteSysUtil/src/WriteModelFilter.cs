/*
 * Bundles a content string, a meaning string and an int themeId as plain get/set properties. The
 * strings start as null and themeId as 0, and none of them is checked.
 */
namespace WriteSysUtil
{
    public class WriteModelFilter
    {
        private string _content;
        private string _meaning;
        private int _themeId;

        public string content
        {
            get {
                return _content;
            }
            set {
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
        public int themeId
        {
            get
            {
                return _themeId;
            }
            set
            {
                _themeId = value;
            }
        }
    }
}
