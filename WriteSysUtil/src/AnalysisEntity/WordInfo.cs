/*
 * A plain property bag with no behaviour; callers fill and read its three properties directly.
 */
namespace WriteSysUtil.AnalysisEntity
{
    /// <summary>
    /// 词形转换：原词、变形词及变形词标识（不在变形表中的词标识为 0，原词与变形词相同）
    /// </summary>
    public class WordInfo
    {
        public int wordId { get; set; }

        public string wordStr { get; set; }

        public string wordConvertStr { get; set; }
    }
}
