namespace WriteSysUtil
{
    /// <summary>
    /// 词汇查询条件：关键词、词汇等级（Category 的 CategoryID）
    /// </summary>
    public class WordDictFilter
    {
        public string WordKey { get; set; }

        public int CmbLevel { get; set; }
    }
}
