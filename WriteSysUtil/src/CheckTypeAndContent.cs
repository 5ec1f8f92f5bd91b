namespace WriteSysUtil
{
    /// <summary>
    /// 检验Model
    /// </summary>
    public class CheckTypeAndContent
    {
        /// <summary>
        /// 句子编号
        /// </summary>
        public int sentId { get; set; }
        /// <summary>
        /// 检验编号
        /// </summary>
        public int checkId { get; set; }
        /// <summary>
        /// 检验项编号
        /// </summary>
        public int checkTypeId { get; set; }
        /// <summary>
        /// 检验项名称
        /// </summary>
        public string checkType { get; set; }
        /// <summary>
        /// 检验内容
        /// </summary>
        public string checkContent { get; set; }
        /// <summary>
        /// 扩展
        /// </summary>
        public string extends { get; set; }
        /// <summary>
        /// 是否用户检验
        /// </summary>
        public int isUserCheck { get; set; }
    }
}
