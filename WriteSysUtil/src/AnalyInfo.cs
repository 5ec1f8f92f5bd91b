/*
 * Holds the usage counts from the analysis of one student work, with the student's name for
 * display.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// 一篇学生练习的代词、连接词、谚语等用法统计
    /// </summary>
    public class AnalyInfo
    {
        public int StuExerId { get; set; }

        public string StuName { get; set; }

        public int DemproCount { get; set; }

        public int ThirdpersonCount { get; set; }

        public int CoordinatorCount { get; set; }

        public int RelativeCount { get; set; }

        public int SignIndexCount { get; set; }

        public int ProverbWordCount { get; set; }
    }
}
