/*
 * Carries the measured values of one essay for one user: the essay text, its total score, target
 * word count and theme word, plus counts, shares and averages for its sentences, words,
 * punctuation and paragraphs. Each member is a private field behind a plain get/set property. The
 * class only stores what is assigned and computes none of these figures, so a value that is never
 * set stays 0, 0.0 or null.
 */
using System.Windows;
using System.Data.SqlClient;

namespace WriteSysUtil
{
    //计算结果Entity all
    public class CalculateEntity
    {
        //用户级别
        int _level;

        /// <summary>
        /// Neither level nor userid is range-checked, so a value of 0 may simply mean it was never
        /// assigned.
        /// </summary>
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        //用户Id
        int _userid;

        public int userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        //用户作文数据
        string _ExerContent;

        public string ExerContent
        {
            get { return _ExerContent; }
            set { _ExerContent = value; }
        }

        //作文总分
        double _egScores;

        /// <summary>
        /// egScores is a double, so fractional totals are kept exactly as given, with no rounding.
        /// </summary>
        public double egScores
        {
            get { return _egScores; }
            set { _egScores = value; }
        }

        //作文目标词汇数（难度值）
        int _Standard_WordCount;

        /// <summary>
        /// No lower bound is enforced, so zero or negative values are stored unchanged.
        /// </summary>
        public int Standard_WordCount
        {
            get { return _Standard_WordCount; }
            set { _Standard_WordCount = value; }
        }

        //作文主题词
        string _ThemeWord;

        public string ThemeWord
        {
            get { return _ThemeWord; }
            set { _ThemeWord = value; }
        }

        //可读性得分
        double _Standard_fleshEase;

        public double Standard_fleshEase
        {
            get { return _Standard_fleshEase; }
            set { _Standard_fleshEase = value; }
        }

        //年级水平
        double _Standaed_fleshkincaid;

        /// <summary>
        /// Standaed_fleshkincaid keeps its spelling and is a field separate from
        /// Standard_fleshEase; setting one leaves the other as it was.
        /// </summary>
        public double Standaed_fleshkincaid
        {
            get { return _Standaed_fleshkincaid; }
            set { _Standaed_fleshkincaid = value; }
        }

        //简单句子占比
        int _PercentSimpleSentences;

        /// <summary>
        /// This share is an int while PercentContentWords and PercentPreposition are doubles, so it
        /// holds whole numbers only.
        /// </summary>
        public int PercentSimpleSentences
        {
            get { return _PercentSimpleSentences; }
            set { _PercentSimpleSentences = value; }
        }

        //实词占比
        double _PercentContentWords;

        public double PercentContentWords
        {
            get { return _PercentContentWords; }
            set { _PercentContentWords = value; }
        }

        //介词数量
        int _PrepositionCount;

        /// <summary>
        /// PrepositionCount and PercentPreposition are stored separately; nothing here keeps the
        /// share consistent with the count or with aWordsCount.
        /// </summary>
        public int PrepositionCount
        {
            get { return _PrepositionCount; }
            set { _PrepositionCount = value; }
        }

        //介词占比
        double _PercentPreposition;

        public double PercentPreposition
        {
            get { return _PercentPreposition; }
            set { _PercentPreposition = value; }
        }

        //复合句个数
        int _ComplexSentCount;

        public int ComplexSentCount
        {
            get { return _ComplexSentCount; }
            set { _ComplexSentCount = value; }
        }

        //实词长度(实词数/句数)
        double _ContentWordLength;

        /// <summary>
        /// ContentWordLength is not recomputed when aSentCount or any other member changes; it
        /// keeps whatever was last assigned.
        /// </summary>
        public double ContentWordLength
        {
            get { return _ContentWordLength; }
            set { _ContentWordLength = value; }
        }

        //大学ing计数
        int _ingCount;

        public int ingCount
        {
            get { return _ingCount; }
            set { _ingCount = value; }
        }

        //关联词级别个数
        int _levelex;

        public int levelex
        {
            get { return _levelex; }
            set { _levelex = value; }
        }

        //标点符号数（排除最后一个句子）
        int _PunctuationCount;

        /// <summary>
        /// PunctuationCount and PunctuationSymbol are two independent ints, and neither is derived
        /// from the other.
        /// </summary>
        public int PunctuationCount
        {
            get { return _PunctuationCount; }
            set { _PunctuationCount = value; }
        }

        //符号总数
        int _PunctuationSymbol;

        public int PunctuationSymbol
        {
            get { return _PunctuationSymbol; }
            set { _PunctuationSymbol = value; }
        }

        //作文单词数
        int _aWordsCount;

        public int aWordsCount
        {
            get { return _aWordsCount; }
            set { _aWordsCount = value; }
        }

        //作文总句数
        int _aSentCount;

        public int aSentCount
        {
            get { return _aSentCount; }
            set { _aSentCount = value; }
        }

        //平均句长
        double _aSentAvgLength;

        /// <summary>
        /// The three averages are stored as assigned, with no range check.
        /// </summary>
        public double aSentAvgLength
        {
            get { return _aSentAvgLength; }
            set { _aSentAvgLength = value; }
        }

        //平均词长
        double _aWordAvgLength;

        public double aWordAvgLength
        {
            get { return _aWordAvgLength; }
            set { _aWordAvgLength = value; }
        }

        //平均段落长度
        double _aParaLength;

        public double aParaLength
        {
            get { return _aParaLength; }
            set { _aParaLength = value; }
        }

        //冗余句个数
        int _NumberShortSentences;

        /// <summary>
        /// NumberShortSentences and NumberLongSentences are plain counts with no relation enforced
        /// to aSentCount.
        /// </summary>
        public int NumberShortSentences
        {
            get { return _NumberShortSentences; }
            set { _NumberShortSentences = value; }
        }

        //条理句个数
        int _NumberLongSentences;

        public int NumberLongSentences
        {
            get { return _NumberLongSentences; }
            set { _NumberLongSentences = value; }
        }

    }
}
