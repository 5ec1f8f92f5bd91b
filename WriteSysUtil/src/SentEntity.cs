/*
 * Records one regex match made by WrtteSplitter.SplitterSent: SentIndex is the match's zero-based
 * start in the input, WordContent its text and WordLength its length.
 */
namespace WriteSysUtil
{
    public class SentEntity
    {
        private int sent_index;
        private string word_content;
        private int word_length;

        public int SentIndex
        {
            get { return sent_index; }
            set { sent_index = value; }
        }
        public string WordContent
        {
            get { return word_content; }
            set { word_content = value; }
        }
        public int WordLength
        {
            get { return word_length; }
            set { word_length = value; }
        }


    }
}
