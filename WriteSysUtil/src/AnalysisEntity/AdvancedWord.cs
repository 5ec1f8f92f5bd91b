namespace WriteSysUtil.AnalysisEntity
{
    /// <summary>
    /// 难词实体类
    /// </summary>
    public class AdvancedWord
    {
        /// <summary>
        /// 词语名称
        /// </summary>
        public string AdvancedWordText
        {
            get;
            set;
        }
        /// <summary>
        /// 词语出现的次数
        /// </summary>
        public int AdvancedWordCount
        {
            // Occurrences of AdvancedWordText; 0 until assigned, since int has no empty state.
            get;
            set;
        }
    }
}
