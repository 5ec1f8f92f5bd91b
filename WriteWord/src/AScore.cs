/*
 * Holds one essay's automatic scores as five part scores plus a total, each a plain integer
 * property over a private backing field with no range checks or logic.
 */
namespace WriteWord
{
    /// <summary>
    /// 自动长作文评分类
    /// </summary>
    public class AScore
    {
        /// <summary>
        /// Integer fields start at 0, so a score that was never set reads as zero rather than as
        /// missing.
        /// </summary>
        private int FluencyDegreeScore_;
        /// <summary>
        /// 语言流畅度评分
        /// </summary>
        public int FluencyDegreeScore { get { return FluencyDegreeScore_; } set { FluencyDegreeScore_ = value; } }
        private int ArtFrameWorkScore_;
        /// <summary>
        /// 文章结构评分
        /// </summary>
        public int ArtFrameWorkScore { get { return ArtFrameWorkScore_; } set { ArtFrameWorkScore_ = value; } }
        private int GlossaryStatScore_;
        /// <summary>
        /// 词汇运用评分
        /// </summary>
        public int GlossaryStatScore { get { return GlossaryStatScore_; } set { GlossaryStatScore_ = value; } }
        private int ThemeAndThoughtScore_;
        /// <summary>
        /// 主题与扣题评分
        /// </summary>
        public int ThemeAndThoughtScore { get { return ThemeAndThoughtScore_; } set { ThemeAndThoughtScore_ = value; } }
        private int ArtContextScore_;
        /// <summary>
        /// 文章内容评分
        /// </summary>
        public int ArtContextScore { get { return ArtContextScore_; } set { ArtContextScore_ = value; } }
        /// <summary>
        /// Kept separately from the five part scores: assigning them does not change this total, so
        /// it must be set on its own.
        /// </summary>
        private int AllScore_;
        /// <summary>
        /// 所有的得分
        /// </summary>
        public int AllScore { get { return AllScore_; } set { AllScore_ = value; } }
    }
}
