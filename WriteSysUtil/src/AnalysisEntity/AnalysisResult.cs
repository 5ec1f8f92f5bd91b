/*
 * Holds the outcome of analysing an essay text: form indicators such as word, spelling, grammar,
 * punctuation and topic-word placement counts, language indicators such as letters, paragraphs,
 * sentences, averages, Flesch figures, complex words, advanced words and famous quotations, and
 * per-section results. The constructor puts every scalar metric at zero, but it creates none of
 * the collections. Each misspelling is kept as a SpellErrorEntity in SpellErrorList. AdvancedWord
 * items fill AdvancedWordList.
 */
using System.Collections.Generic;

namespace WriteSysUtil.AnalysisEntity
{
    /// <summary>
    /// Every metric is an auto-property with no checks, so the code that fills a result can store
    /// any value, including negative counts or null strings.
    /// </summary>
    public class AnalysisResult
    {
        /// <summary>
        /// Sets each scalar metric to zero and each string metric to the text "0", so a result that
        /// is never filled in still reads as all zeros. None of the seven List properties is
        /// created here, so each stays null until it is assigned, and a caller must create a list
        /// before adding to it.
        /// </summary>
        public AnalysisResult()
        {
            textNullCount = 0;
            keyNullCount = 0;
            Words = 0f;
            SpellErrorCount = 0;
            GrammarErrorCount = 0;
            // KeyDiversity, the four punctuation usage rates and ComplexCount are strings, so they
            // start as the text "0" rather than a number, and their formatting is up to whoever
            // assigns them.
            KeyDiversity = "0";
            PunctuationCount = 0;
            QuotationMarks = "0";
            Apostrophes = "0";
            LeftParentheses = "0";
            RightParentheses = "0";
            ToDBCCount = 0;
            FirstParagraphKeyCount = 0;
            CenterParagraphKeyCount = 0;
            EndParagraphKeyCount = 0;
            Characters = 0f;
            ParagraphCount = 0;
            SentCount = 0f;
            ParagraphAvgSent = 0f;
            SentAvgWord = 0f;
            WordAvgCharacters = 0f;
            FleschReading = 0f;
            FleschLevel = 0f;
            ComplexCount = "0";
            // The this qualifier makes plain that the target is the int count property
            // AdvancedWord, which shares its name with the AdvancedWord entity class used as the
            // item type of AdvancedWordList.
            this.AdvancedWord = 0;
            FamousCount = 0;
        }

        #region 形式指标
        /// <summary>
        /// 总词数
        /// </summary>
        public float Words
        {
            // Stored as float, like Characters and SentCount, while ParagraphCount and the error
            // counts are int.
            get;
            set;
        }
        #region 拼写错误
        /// <summary>
        /// 错误拼写词数
        /// </summary>
        public int SpellErrorCount
        {
            // Kept apart from SpellErrorList, so nothing here makes this count equal the list's
            // size; the same holds for each count and list pair below.
            get;
            set;
        }
        /// <summary>
        /// 错误拼写词集
        /// </summary>
        public List<SpellErrorEntity> SpellErrorList
        {
            get;
            set;
        }
        #endregion

        #region 语法错误
        /// <summary>
        /// 语法错误数量
        /// </summary>
        public int GrammarErrorCount
        {
            get;
            set;
        }
        /// <summary>
        /// 语法错误集
        /// </summary>
        public List<string> GrammarErrorList
        {
            get;
            set;
        }
        #endregion

        #region 主题多样性
        /// <summary>
        /// 主题多样性
        /// </summary>
        public string KeyDiversity
        {
            get;
            set;
        }
        #endregion

        #region 标点符号
        /// <summary>
        /// 标点个数
        /// </summary>
        public int PunctuationCount
        {
            get;
            set;
        }
        /// <summary>
        /// 标点符号集
        /// </summary>
        public List<string> PunctuationList
        {
            get;
            set;
        }
        #endregion

        #region 标点使用
        /// <summary>
        /// 标点使用率-引号
        /// </summary>
        public string QuotationMarks
        {
            get;
            set;
        }
        /// <summary>
        /// 标点使用率-撇号
        /// </summary>
        public string Apostrophes
        {
            get;
            set;
        }
        /// <summary>
        /// 标点使用率-左括号
        /// </summary>
        public string LeftParentheses
        {
            get;
            set;
        }
        /// <summary>
        /// 标点使用率-右括号
        /// </summary>
        public string RightParentheses
        {
            get;
            set;
        }
        #endregion
        #region 半角转全角
        /// <summary>
        /// 半角转全角个数
        /// </summary>
        public int ToDBCCount
        {
            get;
            set;
        }
        #endregion

        #region 主题词前后置
        /// <summary>
        /// 段首主键词数量
        /// </summary>
        public int FirstParagraphKeyCount
        {
            // The three placement counters are independent fields; nothing here keeps their sum
            // equal to any total of topic words.
            get;
            set;
        }
        /// <summary>
        /// 段中主键词数量
        /// </summary>
        public int CenterParagraphKeyCount
        {
            get;
            set;
        }
        /// <summary>
        /// 段末主键词数量
        /// </summary>
        public int EndParagraphKeyCount
        {
            get;
            set;
        }
        #endregion
        #endregion

        #region 语言指标
        /// <summary>
        /// 字母数
        /// </summary>
        public float Characters
        {
            get;
            set;
        }
        /// <summary>
        /// 段落数
        /// </summary>
        public int ParagraphCount
        {
            get;
            set;
        }
        /// <summary>
        /// 句子数
        /// </summary>
        public float SentCount
        {
            get;
            set;
        }
        /// <summary>
        /// 段均句子数
        /// </summary>
        public float ParagraphAvgSent
        {
            get;
            set;
        }
        /// <summary>
        /// 句均词数
        /// </summary>
        public float SentAvgWord
        {
            get;
            set;
        }
        /// <summary>
        /// 词均字符数
        /// </summary>
        public float WordAvgCharacters
        {
            get;
            set;
        }
        /// <summary>
        /// 易读性分数
        /// </summary>
        public float FleschReading
        {
            get;
            set;
        }
        /// <summary>
        /// 易读性级别
        /// </summary>
        public float FleschLevel
        {
            get;
            set;
        }
        /// <summary>
        /// 复杂词个数
        /// </summary>
        public string ComplexCount
        {
            get;
            set;
        }
        /// <summary>
        /// 复杂词集
        /// </summary>
        public List<string> ComplexList
        {
            get;
            set;
        }
        /// <summary>
        /// 难词个数
        /// </summary>
        public int AdvancedWord
        {
            // A plain count that is not derived from AdvancedWordList; each item in that list
            // carries its own occurrence count in AdvancedWordCount.
            get;
            set;
        }
        /// <summary>
        /// 难词集
        /// </summary>
        public List<AdvancedWord> AdvancedWordList
        {
            get;
            set;
        }
        /// <summary>
        /// 名人引用个数
        /// </summary>
        public int FamousCount
        {
            get;
            set;
        }
        /// <summary>
        /// 名人引用集
        /// </summary>
        public List<string> FamousList
        {
            get;
            set;
        }
        #endregion

        #region 章节分析
        /// <summary>
        /// 空文章数
        /// </summary>
        public int textNullCount
        {
            // textNullCount and keyNullCount are counters for the whole result that the
            // constructor sets to zero, separate from SectionResultList, which stays null until
            // assigned.
            get;
            set;
        }
        /// <summary>
        /// 无主题词文章数
        /// </summary>
        public int keyNullCount
        {
            get;
            set;
        }
        /// <summary>
        /// 章节分析集合
        /// </summary>
        public List<SectionResult> SectionResultList
        {
            get;
            set;
        }
        #endregion
    }
    /// <summary>
    /// Groups one misspelled word with its context sentence and replacement suggestions for
    /// AnalysisResult.SpellErrorList; it has no constructor, so all three properties, including
    /// SpellingSuggestions, are null until assigned.
    /// </summary>
    public class SpellErrorEntity
    {
        /// <summary>
        /// 拼写错误词
        /// </summary>
        public string SpellErrorText
        {
            get;
            set;
        }
        /// <summary>
        /// 包含拼写错词的句子
        /// </summary>
        public string SpellErrorSent
        {
            get;
            set;
        }
        /// <summary>
        /// 修改建议的单词
        /// </summary>
        public List<string> SpellingSuggestions
        {
            get;
            set;
        }
    }
}
