/*
 * Mirrors SentWords with one extra flag, isExist, and has no logic of its own.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// 句子切分出的一个词：词、在原句中的位置和长度、是否匹配上
    /// </summary>
    public class SentIndexWord
    {
        public string word { get; set; }

        public int index { get; set; }

        public int wordLength { get; set; }

        public bool isExist { get; set; }
    }
}
