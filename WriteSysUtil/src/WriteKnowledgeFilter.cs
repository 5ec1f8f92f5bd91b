namespace WriteSysUtil
{
    /// <summary>
    /// 撰写知识查询过滤模型
    /// </summary>
    public class WriteKnowledgeFilter
    {
        /// <summary>
        /// 知识标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 知识内容
        /// </summary>
        public string content { get; set; }
    }
}
