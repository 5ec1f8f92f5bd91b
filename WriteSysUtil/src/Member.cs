/*
 * Stores a section's ID, text and key, which the constructor starts at 0 and empty strings.
 */
namespace WriteSysUtil
{
    public class Member
    {
        public Member()
        {
            // Because the constructor sets these through the properties, SectionText and
            // SectionKey read as empty rather than null on a fresh instance.
            this.SectionId = 0;
            this.SectionText = "";
            this.SectionKey = "";
        }

        private int _sectionId;
        private string _sectionText;
        private string _sectionKey;

        public int SectionId
        {
            get { return _sectionId; }
            set { _sectionId = value; }
        }
        public string SectionText
        {
            get { return _sectionText; }
            set { _sectionText = value; }
        }
        public string SectionKey
        {
            get { return _sectionKey; }
            set { _sectionKey = value; }
        }
    }
}
