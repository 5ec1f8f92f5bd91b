using System;

namespace WriteSysUtil
{
    /// <summary>
    /// 学生练习统计类
    /// </summary>
    public class StuExerStatistic
    {
        /// <summary>
        /// 编辑练习号
        /// </summary>
        public int? TeachExerID { get; set; }
        /// <summary>
        /// 班级ID
        /// </summary>
        public int? classSetId { get; set; }
        /// <summary>
        /// Nullable ids here stay null when unset, while the plain int counts below start at 0.
        /// Consumers must test HasValue before reading Value.
        /// </summary>
        public int? CreateUserId { get; set; }
        /// <summary>
        /// 练习开始时间
        /// </summary>
        public DateTime? DStart { get; set; }
        /// <summary>
        /// 练习截止时间
        /// </summary>
        public DateTime? DEnd { get; set; }
        /// <summary>
        /// 练习类型（课内组句  课外组句  课内外结合组句  课内写作  课外写作  课内外结合写作）
        /// </summary>
        public string exerType { get; set;}
        /// <summary>
        /// 此次练习的学生数量
        /// </summary>
        public int stuExerCount { get; set; }

        /// <summary>
        /// 练习标题
        /// </summary>
        public string TeachExerTitle { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 班级名
        /// </summary>
        public string ClassName { get; set; }
        /// <summary>
        /// 课程类型（课内组句、课外组句、课内也课外组句，课内写作，课外写作，课内和课外写作）
        /// </summary>
        public string ExerType { get; set; }
        /// <summary>
        /// 练习要求字数
        /// </summary>
        public int? WordNum { get; set; }
        /// <summary>
        /// APP作文类型
        /// </summary>
        public string ArticleTypeName { get; set; }
        /// <summary>
        /// 练习开始时间
        /// </summary>
        public string DStartString { get; set; }
        /// <summary>
        /// 练习结束时间
        /// </summary>
        public string DEndString { get; set; }
        /// <summary>
        /// 未完成的人数
        /// </summary>
        public int NoDoCount { get; set; }
        /// <summary>
        /// 正在做的人数
        /// </summary>
        public int DoingCount { get; set; }
        /// <summary>
        /// 已完成的人数
        /// </summary>
        public int CompleteCount { get; set; }
        /// <summary>
        /// 这次练习总人数
        /// </summary>
        public int AllCount { get; set; }
        /// <summary>
        /// 学生练习ID
        /// </summary>
        public int? StudentId { get; set; }
        /// <summary>
        /// 练习状态
        /// </summary>
        public string ExerState { get; set; }
        /// <summary>
        /// 批改状态
        /// </summary>
        public string CommentState { get; set; }
        /// <summary>
        /// 学生写作状态名
        /// </summary>
        public string WriteStateString { get; set; }
        /// <summary>
        /// 批改状态名
        /// </summary>
        public string CommentStateString { get; set; }
        /// <summary>
        /// 学生提交时间
        /// </summary>
        public DateTime? StuExerSubmitTime { get; set; }
        /// <summary>
        /// 学生提交时间
        /// </summary>
        public DateTime StuExerSubmitDateTime { get; set; }
        /// <summary>
        /// 月份
        /// </summary>
        public int Month { get; set; }
        /// <summary>
        /// 月份个数题目个数
        /// </summary>
        public int MonthCount { get; set; }

        /// <summary>
        ///  教师练习号
        /// </summary>
        public int teaExerCount { get; set; }

        /// <summary>
        /// 未批改
        /// </summary>
        public int NoCommentCount { get; set; }

        /// <summary>
        /// 正在批改
        /// </summary>
        public int CommentingCount { get; set; }

        /// <summary>
        /// 已批改完
        /// </summary>
        public int CompleteCommentCount { get; set; }
        /// <summary>
        /// 总数
        /// </summary>
        public int AllCommentCount { get; set; }

        /// <summary>
        /// 老师ID
        /// </summary>
        public int? TeacherId { get; set; }
        /// <summary>
        /// 练习制作时间
        /// </summary>
        public DateTime? ExerMakeTime { get; set; }
        /// <summary>
        /// 练习制作时间
        /// </summary>
        public DateTime ExerMakeDateTime { get; set; }
        /// <summary>
        /// 次数
        /// </summary>
        public int TermCount { get; set; }

        ///<summary>
        ///学期id
        ///</summary>
        public int TermId { get; set; }

        /// <summary>
        /// 学期名称
        /// </summary>
        public string TermName { get; set; }
    }

}
