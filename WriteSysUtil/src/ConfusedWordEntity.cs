/*
 * Pairs a word string with its mean string, with no validation.
 */
namespace WriteSysUtil
{
    public class ConfusedWordEntity
    {
        public string word { get; set; }

        public string mean { get; set; }
    }
}
