/*
 * A result row shared by several statistics queries. Which fields are filled depends on the query
 * that builds the row; the rest keep their defaults, 0 or null.
 */
using System;

namespace WriteSysUtil
{
    /// <summary>
    /// 教师练习统计类
    /// </summary>
    public class TeachExerStatistic
    {
        public int TeachExerID { get; set; }

        public int classSetId { get; set; }

        /// <summary>
        /// Nullable, like DEnd and CreateUserId, so an unset value stays null rather than becoming
        /// DateTime.MinValue or 0.
        /// </summary>
        public DateTime? DStart { get; set; }

        public DateTime? DEnd { get; set; }

        public int? CreateUserId { get; set; }

        public string UserName { get; set; }

        public string ExerType { get; set; }

        public string TeachExerTitle { get; set; }

        public int? WordNum { get; set; }

        public string ArticleTypeName { get; set; }

        /// <summary>
        /// 此练习的学生练习数量
        /// </summary>
        public int stuExerCount { get; set; }

        /// <summary>
        /// 教师布置的练习数量
        /// </summary>
        public int teaExerCount { get; set; }

        /// <summary>
        /// 学期名称与该学期的练习数量（按学期统计时用）
        /// </summary>
        public string TermName { get; set; }

        public int TermCount { get; set; }
    }
}
