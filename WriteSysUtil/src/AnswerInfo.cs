namespace WriteSysUtil
{
    /// <summary>
    /// One answer to a student's question. The times are strings, so sorting them compares text,
    /// not dates.
    /// </summary>
    public class AnswerInfo
    {
        /// <summary>
        /// 问题ID
        /// </summary>
        public int QuestionId { get; set; }
        /// <summary>
        /// 提问时间
        /// </summary>
        public string QuestionTime { get; set; }
        /// <summary>
        /// 回答时间
        /// </summary>
        public string AnswerTime { get; set; }
        /// <summary>
        /// 学生姓名
        /// </summary>
        public string stuaRealName { get; set; }
        /// <summary>
        /// 回答
        /// </summary>
        public string answer { get; set; }
        /// <summary>
        /// 问题说明
        /// </summary>
        public string questionContent { get; set; }

        public int ShareStatus { get; set; }
    }
}
