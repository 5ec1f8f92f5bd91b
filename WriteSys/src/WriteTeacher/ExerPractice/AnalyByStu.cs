namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// 练习分析-按学生: the per-student analysis of ExamAnalyByStu, over exercises (type "0")
    /// instead of exams (type "1").
    /// </summary>
    public class AnalyByStu : ExamAnalyByStu
    {
        public AnalyByStu()
        {
            exerType = "0";
            Title = "学生练习分析";
        }
    }
}
