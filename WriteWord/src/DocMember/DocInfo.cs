using System.Collections.Generic;

namespace WriteWord.DocMember
{
    /// <summary>
    /// 文档信息 
    /// </summary>
    public class DocInfo
    {
        /// <summary>
        /// Null until assigned, as is every list property in these classes, since none has an
        /// initializer. TotalSent and TotalParagraph here are double while ParagraphDef.TotalSent
        /// is int, so adding paragraph counts into them converts implicitly.
        /// </summary>
        public List<ParagraphDef> Paragraphs { get; set; }


        /// <summary>
        ///总音节数
        /// </summary>
        public int TotalSyllables { get; set; }

        /// <summary>
        /// 总复杂词数
        /// </summary>
        public int TotalComplexWord { get; set; }


        /// <summary>
        /// 总字符数
        /// </summary>
        public int TotalCharacters { get; set; }

        /// <summary>
        /// 总单词数
        /// </summary>
        public int TotalWord { get; set; }

        /// <summary>
        /// 平均单词长度
        /// </summary>
        public double AvgWordLenght { get; set; }

        /// <summary>
        /// 总句子数
        /// </summary>
        public double TotalSent { get; set; }

        /// <summary>
        /// 平均句子长度
        /// </summary>
        public double AvgSentLength { get; set; }


        /// <summary>
        /// 总段落数
        /// </summary>
        public double TotalParagraph { get; set; }


        /// <summary>
        /// 平均段落长度
        /// </summary>
        public double AvgParagraphLenght { get; set; }
        /// <summary>
        /// 拼写错误数量
        /// </summary>
        public int TotalSpellError { get; set; }

        /// <summary>
        /// 拼写错误列表
        /// </summary>
        public List<string> SpellErrorList { get; set; }

        /// <summary>
        /// 介词总数
        /// </summary>
        public int TotalPreposition { get; set; }

        /// <summary>
        /// 介词百分比
        /// </summary>
        public double PercentPreposition { get; set; }

        /// <summary>
        /// 总的课程词数(动词 代词 名词)
        /// </summary>
        public int TotalContentWord { get; set; }

        /// <summary>
        /// 课程词百分比
        /// </summary>
        public double PercentContentWord { get; set; }


        /// <summary>
        /// 总标点数
        /// </summary>
        public int TotalPunctuation { get; set; }

        /// <summary>
        /// 总复杂句子数
        /// </summary>
        public int TotalComplexSent { get; set; }
        /// <summary>
        /// 总ing word
        /// </summary>
        public int TotalIngWord { get; set; }


        /// <summary>
        /// Sta代表段落起始部分关键句敲定位置词检测
        /// </summary>
        public int StartKeyCount { get; set; }
        /// <summary>
        /// Word count paired with StartKeyCount. This name uses the prefix Sta and the key count
        /// uses Start, so searching for one name misses its partner.
        /// </summary>
        public int StaWordsCount { get; set; }

        /// <summary>
        /// End代表段落末尾部分关键句敲定位置词检测
        /// </summary>
        public int EndKeyCount { get; set; }
        /// <summary>
        /// Paired with EndKeyCount, following the same Key/Words pairing as the Sta and Cen pairs.
        /// </summary>
        public int EndWordsCount { get; set; }

        /// <summary>
        /// Cen代表段落中间部分关键句敲定位置词检测
        /// </summary>
        public int CenterKeyCount { get; set; }
        /// <summary>
        /// Paired with CenterKeyCount. As with Sta, this name uses the prefix Cen while the key
        /// count spells out Center.
        /// </summary>
        public int CenWordsCount { get; set; }
        /// <summary>
        /// 段落发展模式是否正常
        /// </summary>
        public int ParagErrorCount { get; set; }





        /// <summary>
        /// Readability scores, all double and 0.0 until set, so an unassigned score cannot be told
        /// apart from a computed zero. This class does not derive them from the totals above; they
        /// hold whatever the caller stores.
        /// </summary>
        public double FleschEase { get; set; }
        public double FleschLevel { get; set; }
        /// <summary>
        /// The lower-case names ari, cl, fog and smog are public as written, so renaming any of
        /// them breaks callers and anything bound by property name.
        /// </summary>
        public double ari { get; set; }
        public double cl { get; set; }
        public double fog { get; set; }
        public double smog { get; set; }




    }
    /// <summary>
    /// 段落基本分析实体类
    /// </summary>
    public class ParagraphDef
    {
        /// <summary>
        /// 段落标识id
        /// </summary>
        public int ParagraphId { get; set; }

        /// <summary>
        /// 段落文本
        /// </summary>
        public string ParagraphText { get; set; }

        /// <summary>
        /// 句子集合
        /// </summary>
        public List<SentencesDef> Sentences { get; set; }

        /// <summary>
        /// 总单词数
        /// </summary>
        public int TotalWord { get; set; }

        /// <summary>
        /// 总句子数
        /// </summary>
        public int TotalSent { get; set; }

        /// <summary>
        /// 总音节数
        /// </summary>
        public int TotalSyllables { get; set; }

        /// <summary>
        /// 总字符数
        /// </summary>
        public int TotalCharactersLength { get; set; }

        /// <summary>
        /// 总复杂词数
        /// </summary>
        public int TotalComplexWord { get; set; }

        /// <summary>
        /// 拼写错误词数
        /// </summary>
        public int TotalSpellError { get; set; }

        /// <summary>
        /// 总ing word
        /// </summary>
        public int TotalIngWord { get; set; }

        /// <summary>
        /// 拼写错误列表
        /// </summary>
        public List<string> SpellErrorList { get; set; }

    }
    /// <summary>
    /// 句子基本分析实体类
    /// </summary>
    public class SentencesDef
    {
        /// <summary>
        /// 句子id
        /// </summary>
        public int SentId { get; set; }

        /// <summary>
        /// 句子文本
        /// </summary>
        public string SentText { get; set; }

        /// <summary>
        /// 词汇集合
        /// </summary>
        public List<WordDef> Words { get; set; }

        /// <summary>
        /// 总单词数
        /// </summary>
        public int TotalWord { get; set; }

        /// <summary>
        /// 总音节数
        /// </summary>
        public int TotalSyllables { get; set; }

        /// <summary>
        /// 总字符数
        /// </summary>
        public int TotalCharactersLength { get; set; }

        /// <summary>
        /// 总复杂词数
        /// </summary>
        public int TotalComplexWord { get; set; }

        /// <summary>
        /// 拼写错误词数
        /// </summary>
        public int TotalSpellError { get; set; }
        /// <summary>
        /// 拼写错误列表
        /// </summary>
        public List<string> SpellErrorList { get; set; }



        /// <summary>
        /// 总ing word
        /// </summary>
        public int TotalIngWord { get; set; }

    }
    /// <summary>
    /// 词汇基本分析实体类
    /// </summary>
    public class WordDef
    {

        /// <summary>
        /// 词标识
        /// </summary>
        public int WordId { get; set; }

        /// <summary>
        /// 词义
        /// </summary>
        public string WordText { get; set; }

        /// <summary>
        /// 音节数
        /// </summary>
        public int SyllablesCount { get; set; }
        /// <summary>
        /// 字符长度
        /// </summary>
        public int CharactersLength { get; set; }

        /// <summary>
        /// 是否为复杂词
        /// </summary>
        public bool IsComplexWord { get; set; }

        /// <summary>
        /// 是否有拼写错误
        /// </summary>
        public bool IsSpellError { get; set; }

        /// <summary>
        /// 是否为ing结尾
        /// </summary>
        public bool IsIng { get; set; }
    }
    /// <summary>
    /// 拼写错误单词类
    /// </summary>
    public class SpellErrorWordDef
    {
        /// <summary>
        /// 错误单词
        /// </summary>
        public string wordText { get; set; }
        /// <summary>
        /// 建议字符串
        /// </summary>
        public List<string> SuggestWords { get; set; }
    }

}
