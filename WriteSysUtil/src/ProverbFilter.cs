/*
 * Carries five filter values: a content string and a meaning string, each paired with a Model
 * string, plus an integer level. Each property only stores and returns its own field, without
 * checks.
 */
namespace WriteSysUtil
{
    public class ProverbFilter
    {
        private string _content;
        private string _contentModel;

        private string _meaning;
        private string _meaningModel;
        private int _cmbProverb;

        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        public string  contentModel
        {
            get { return _contentModel; }
            set { _contentModel = value; }
        }

        public string meaning
        {
            get { return _meaning; }
            set { _meaning = value; }
        }


        public string meaningModel
        {
            get { return _meaningModel; }
            set { _meaningModel = value; }
        }

        /// <summary>
        /// cmbLevel reads and writes the field _cmbProverb; there is no field named _cmbLevel.
        /// </summary>
        public int cmbLevel
        {
            get { return _cmbProverb; }
            set { _cmbProverb = value; }
        }
    }
}
