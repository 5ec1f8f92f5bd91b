using System;

namespace WriteSysUtil
{
    /// <summary>
    /// 学生练习查询条件：id 为 0、字符串与时间为空表示不限
    /// </summary>
    public class StuExerFilter
    {
        public int TeachExerID { get; set; }

        public int SysUserID { get; set; }

        /// <summary>
        /// 练习类型（WriteEnum.Exer / WriteEnum.Exam）
        /// </summary>
        public string ExerType { get; set; }

        /// <summary>
        /// 提交状态（WriteEnum.Exer_UnSubmit / Exer_DoSubmit / Exer_Submit）
        /// </summary>
        public string ExerState { get; set; }

        public string CommentState { get; set; }

        /// <summary>
        /// 练习发布时间与截止时间
        /// </summary>
        public DateTime? PublishTime { get; set; }

        public DateTime? ExerEndTime { get; set; }

        /// <summary>
        /// 学生提交时间的查询范围
        /// </summary>
        public DateTime? SearchStartTime { get; set; }

        public DateTime? SearchEndTime { get; set; }
    }
}
