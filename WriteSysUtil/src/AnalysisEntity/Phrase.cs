namespace WriteSysUtil.AnalysisEntity
{
    /// <summary>
    /// 词组模型
    /// </summary>
    public class Phrase
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int PhraseNum { get; set; }

        /// <summary>
        /// 词组
        /// </summary>
        public string PhraseWord { get; set; }

        /// <summary>
        /// 出现几次
        /// </summary>
        public int PhraseCount { get; set; }

        /// <summary>
        /// 词组百分比
        /// </summary>
        public string PhrasepeRcentage { get; set; }
    }
}
