/*
 * Carries one weekly report with its author's id and real name. The report period and NowDate are
 * nullable and stay null unless they are set.
 */
using System;

namespace WriteSysUtil
{
    /// <summary>
    /// 教师周报及其作者姓名
    /// </summary>
    public class WeeklyEntity
    {
        public int WeeklyId { get; set; }

        public string WeeklyTitle { get; set; }

        public string WeeklyContent { get; set; }

        public int? WeeklyUserId { get; set; }

        public string RealName { get; set; }

        public DateTime? WeeklyStartDate { get; set; }

        public DateTime? WeeklyEndDate { get; set; }

        public DateTime? NowDate { get; set; }
    }
}
