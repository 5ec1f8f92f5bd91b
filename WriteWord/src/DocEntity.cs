/*
 * Gathers everything known about one essay into a single mutable object: the input text and key
 * words, grade, target word count and norm rows, measured counts and averages, readability values,
 * a total, comment lines and an AScore. Every member is a get/set pair over a private field, so
 * nothing is computed or validated here, and whatever fills the object must keep related values
 * consistent.
 */
using System.Collections.Generic;
using WriteSysUtil;

namespace WriteWord
{
    /// <summary>
    /// 临时作文实体
    /// </summary>
    public class DocEntity
    {
        /// <summary>
        /// Reference members in this class, such as this entity, the lists and the strings, stay
        /// null until assigned, so readers should check before use.
        /// </summary>
        private CalculateEntity myCalculateEntity_;
        /// <summary>
        /// 作文得到的内容实体
        /// </summary>
        public CalculateEntity myCalculateEntity { get { return myCalculateEntity_; } set { myCalculateEntity_ = value; } }
        /// <summary>
        /// Plain integer with no range check; it reads 0 when unset.
        /// </summary>
        private int level_;
        /// <summary>
        /// 年级
        /// </summary>
        public int level { get { return level_; } set { level_ = value; } }
        /// <summary>
        /// Five separate values rather than a collection, so there are at most five slots, and
        /// unused ones keep 0.
        /// </summary>
        private double tpOne_;
        /// <summary>
        /// 段落1
        /// </summary>
        public double tpOne { get { return tpOne_; } set { tpOne_ = value; } }
        private double tpTwo_;
        /// <summary>
        /// 段落2
        /// </summary>
        public double tpTwo { get { return tpTwo_; } set { tpTwo_ = value; } }
        private double tpThree_;
        /// <summary>
        /// 段落3
        /// </summary>
        public double tpThree { get { return tpThree_; } set { tpThree_ = value; } }
        private double tpFour_;
        /// <summary>
        /// 段落4
        /// </summary>
        public double tpFour { get { return tpFour_; } set { tpFour_ = value; } }
        private double tpFive_;
        /// <summary>
        /// 段落5
        /// </summary>
        public double tpFive { get { return tpFive_; } set { tpFive_ = value; } }
        /// <summary>
        /// Raw text as given; the class does not split, trim or check it.
        /// </summary>
        private string inputStr_;
        /// <summary>
        /// 输入的信息
        /// </summary>
        public string inputStr { get { return inputStr_; } set { inputStr_ = value; } }
        private string keyWords_;
        /// <summary>
        /// 关键词汇
        /// </summary>
        public string keyWords { get { return keyWords_; } set { keyWords_ = value; } }
        /// <summary>
        /// An int target, while the measured WordCount below is a double, so comparing them mixes
        /// integer and floating-point values.
        /// </summary>
        private int Standard_WordCount_;
        /// <summary>
        /// 标准字数
        /// </summary>
        public int Standard_WordCount { get { return Standard_WordCount_; } set { Standard_WordCount_ = value; } }
        /// <summary>
        /// The list is not created here; callers must assign one before adding rows.
        /// </summary>
        private List<WriteSysEntity.DB.ExerNorm> exerNormArray_;
        /// <summary>
        /// 棱值
        /// </summary>
        public List<WriteSysEntity.DB.ExerNorm> exerNormArray { get { return exerNormArray_; } set { exerNormArray_ = value; } }
        /// <summary>
        /// The Stand_ readability pair is stored apart from the measured FleschEase and FleschLevel
        /// further down, and neither pair is derived from the other.
        /// </summary>
        private double Stand_fleshEase_;
        /// <summary>
        /// 可读性评分
        /// </summary>
        public double Stand_fleshEase { get { return Stand_fleshEase_; } set { Stand_fleshEase_ = value; } }
        private double Stand_fleshkincaid_;
        /// <summary>
        /// fleshkincaid评分
        /// </summary>
        public double Stand_fleshkincaid { get { return Stand_fleshkincaid_; } set { Stand_fleshkincaid_ = value; } }
        /// <summary>
        /// Count and percentage are independent fields: changing PrepositionCount does not update
        /// PercentPreposition.
        /// </summary>
        private int PrepositionCount_;
        /// <summary>
        /// 介词数
        /// </summary>
        public int PrepositionCount { get { return PrepositionCount_; } set { PrepositionCount_ = value; } }
        private double PercentPreposition_;
        /// <summary>
        /// 介词数占比
        /// </summary>
        public double PercentPreposition { get { return PercentPreposition_; } set { PercentPreposition_ = value; } }
        //复合句个数
        private int ComplexSentCount_;
        /// <summary>
        /// 复合句数
        /// </summary>
        public int ComplexSentCount { get { return ComplexSentCount_; } set { ComplexSentCount_ = value; } }
        /// <summary>
        /// Held as a double, so it can store fractional values rather than only whole counts.
        /// </summary>
        private double ContentWordLength_;
        /// <summary>
        /// 内容词长度
        /// </summary>
        public double ContentWordLength { get { return ContentWordLength_; } set { ContentWordLength_ = value; } }
        //ing个数
        private int ingCount_;
        /// <summary>
        /// ing数量
        /// </summary>
        public int ingCount { get { return ingCount_; } set { ingCount_ = value; } }
        //标点符号总数
        private int PunctuationCount_;
        /// <summary>
        /// 标点符号总数
        /// </summary>
        public int PunctuationCount { get { return PunctuationCount_; } set { PunctuationCount_ = value; } }
        //标点符号个数
        private int PunctuationSymbol_;
        /// <summary>
        /// 标点符号个数
        /// </summary>
        public int PunctuationSymbol { get { return PunctuationSymbol_; } set { PunctuationSymbol_ = value; } }


        /// <summary>
        /// Counts here are doubles, so ratios can be formed without integer division; for example,
        /// 125 words over 8 sentences gives 15.625 rather than a truncated 15.
        /// </summary>
        private double WordCount_;
        /// <summary>
        /// 字数
        /// </summary>
        public double WordCount { get { return WordCount_; } set { WordCount_ = value; } }
        private double AvgWordLenght_;
        /// <summary>
        /// 平均字长
        /// </summary>
        public double AvgWordLenght { get { return AvgWordLenght_; } set { AvgWordLenght_ = value; } }
        private double SentCount_;
        /// <summary>
        /// 句子数量
        /// </summary>
        public double SentCount { get { return SentCount_; } set { SentCount_ = value; } }
        /// <summary>
        /// Averages are not recalculated from the counts, so if WordCount or SentCount changes,
        /// this must be reassigned too.
        /// </summary>
        private double AvgSentLength_;
        /// <summary>
        /// 平均句子长度
        /// </summary>
        public double AvgSentLength { get { return AvgSentLength_; } set { AvgSentLength_ = value; } }
        private double ParagraphCount_;
        /// <summary>
        /// 段落数
        /// </summary>
        public double ParagraphCount { get { return ParagraphCount_; } set { ParagraphCount_ = value; } }
        private double AvgParagraphLenght_;
        /// <summary>
        /// 平均段落长度
        /// </summary>
        public double AvgParagraphLenght { get { return AvgParagraphLenght_; } set { AvgParagraphLenght_ = value; } }
        /// <summary>
        /// Measured readability values, kept beside the Stand_ pair above with no link between
        /// them.
        /// </summary>
        private double FleschEase_;
        /// <summary>
        /// 可读性
        /// </summary>
        public double FleschEase { get { return FleschEase_; } set { FleschEase_ = value; } }
        private double FleschLevel_;
        /// <summary>
        /// 可读性等级
        /// </summary>
        public double FleschLevel { get { return FleschLevel_; } set { FleschLevel_ = value; } }
        /// <summary>
        /// An integer total separate from myAutoScore.AllScore, and no code here keeps the two in
        /// step.
        /// </summary>
        private int AllSource_;
        /// <summary>
        /// 分数
        /// </summary>
        public int AllSource { get { return AllSource_; } set { AllSource_ = value; } }
        /// <summary>
        /// Starts null, not empty, so comment lines can be added only after a list is assigned.
        /// </summary>
        private List<string> PingYuLists_;
        /// <summary>
        /// 评语
        /// </summary>
        public List<string> PingYuLists { get { return PingYuLists_; } set { PingYuLists_ = value; } }
        //自动评分
        private AScore myAutoScore_;
        /// <summary>
        /// 文章评分
        /// </summary>
        public AScore myAutoScore { get { return myAutoScore_; } set { myAutoScore_ = value; } }
    }
}
