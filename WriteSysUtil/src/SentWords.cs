/*
 * Filled by SentenceDeal.SplitterSentWord from each regex match's value, index and length.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// 句子切分出的一个词及其在原句中的位置和长度
    /// </summary>
    public class SentWords
    {
        public string word { get; set; }

        public int index { get; set; }

        public int wordLength { get; set; }
    }
}
