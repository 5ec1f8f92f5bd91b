/*
 * Builds a fixed, ordered list of 75 pairs that map English readability and style statistic names
 * to Chinese display labels. GetNormCN creates a fresh ObservableCollection on every call, fills
 * it in a set order, stores it in the public static field dataEmpty and returns that same
 * instance. Because the field is overwritten on each call, a reference obtained earlier keeps
 * pointing at the older collection. The Synchronized method attribute locks on the type for this
 * static method, so concurrent callers build their lists one at a time.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

namespace WriteSysService.LangAnalysis
{
    /// <summary>
    /// The class holds state even though it is static: its only field is written by its only
    /// method.
    /// </summary>
    public static class NormEnConver
    {
        /// <summary>
        /// Holds the collection most recently built by GetNormCN. It is null until the first call,
        /// and each later call replaces it rather than clearing it, so anything bound to an older
        /// instance sees no change notifications from the new one.
        /// </summary>
        public static ObservableCollection<KeyValuePair<string, string>> dataEmpty;

        /// <summary>
        /// 转换中文的可读性数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static ObservableCollection<KeyValuePair<string, string>> GetNormCN()
        {
            // A new instance is created before filling, so entries never build up across calls:
            // calling twice gives two separate collections of 75 items, not one of 150.
            dataEmpty = new ObservableCollection<KeyValuePair<string, string>>();
            // Each pair is key = statistic name and value = Chinese label, and insertion order is
            // the order of the collection. From the short-sentence entries on, a Percent entry
            // comes directly before the Number entry for the same statistic.
            dataEmpty.Add(new KeyValuePair<string, string>("Kincaid", "易读性级别"));
            dataEmpty.Add(new KeyValuePair<string, string>("FleschIndex", "易读性"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberSentences", "句子数"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberWords", "单词数"));
            dataEmpty.Add(new KeyValuePair<string, string>("AveSentenceLength", "平均每句话单词数"));
            dataEmpty.Add(new KeyValuePair<string, string>("AveWordLength", "平均每个单词的字符数"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberQuestions", "疑问句数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberImperatives", "祈使句数量"));
            // The label states the 25-word short-sentence limit as fixed text. The number is not
            // taken from any value here, so it must be edited by hand if the limit changes.
            dataEmpty.Add(new KeyValuePair<string, string>("LessThanThisNumberConsideredShortSentence", "少于25个单词的是短句"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentShortSentences", "短句所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberShortSentences", "短句数"));
            // Likewise, the 40-word long-sentence limit exists only in the label text.
            dataEmpty.Add(new KeyValuePair<string, string>("GreaterThanThisNumberConsideredLongSentence", "多于40个单词的是长句"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentLongSentences", "长句所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberLongSentences", "长句数"));
            // The longest and shortest entries come as word-count and sentence-number pairs, with
            // the longest sentence listed first.
            dataEmpty.Add(new KeyValuePair<string, string>("NumberWordsLongestSentence", "长句单词数"));
            dataEmpty.Add(new KeyValuePair<string, string>("SentenceNumberLongestSentence", "长句句子数"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberWordsShortestSentence", "短句单词数"));
            dataEmpty.Add(new KeyValuePair<string, string>("SentenceNumberShortestSentence", "短句句子数"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentSimpleSentences", "简单句所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberSimpleSentences", "简单句数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentComplexSentences", "复杂句所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberComplexSentences", "复杂句数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentCompoundSentences", "复合句所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberCompoundSentences", "复合句数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentCompoundComplexSentences", "复合复杂句所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberCompoundComplexSentences", "复合复杂句数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberContentWords", "实词数"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentContentWords", "实词所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("AverageContentWordLength", "实词平均字符数"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentToBe", "To Be比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberToBe", "To Be数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentAux", "助动词比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberAux", "助动词数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentInfinitive", "动词不定式比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberInfinitive", "动词不定式数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PassivesAsPercentOfNonInfinitiveVerbs", "非不定式动词被动的比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("PassivesAsNumberOfNonInfinitiveVerbs", "非不定式动词被动的数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentPreposition", "介词比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberPreposition", "介词数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentConjunction", "连词比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberConjunction", "连词数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentAdverb", "副词比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberAdverb", "副词数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentNouns", "名词百分比"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberNouns", "名词数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentAdjectives", "形容词比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberAdjectives", "形容词数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentPronouns", "代词比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberPronouns", "代词数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentNominalizations", "名词化比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberNominalizations", "名词化数量"));
            // These keys differ from the earlier PercentPreposition, PercentConjunction and
            // PercentAdverb keys only by a trailing s, yet their labels concern sentence openings.
            // The singular and plural forms therefore name different statistics and must not be
            // swapped.
            dataEmpty.Add(new KeyValuePair<string, string>("PercentPrepositions", "介词开头占"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberPrepositions", "介词开头段落数"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentAdverbs", "副词开头占"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberAdverbs", "副词开头段落数"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentVerbs", "动词开头占"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberVerbs", "动词开头段落数"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentSubordinateConjunctions", "从属连词开头占"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberSubordinateConjunctions", "从属连词开头段落数"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentConjunctions", "连词开头占"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberConjunctions", "连词开头段落数"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentExpletives", "虚词百分比"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberExpletives", "虚词数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentOther", "其他词开头所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberOther", "其他词开头段落数"));
            dataEmpty.Add(new KeyValuePair<string, string>("PercentNonSubjectBeginnings", "非主题句开头所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NumberNonSubjectBeginnings", "非主题句开头段落数"));
            // The next four entries are percentage-only, with no matching Number key, and they use
            // a Percentage suffix instead of a Percent prefix.
            dataEmpty.Add(new KeyValuePair<string, string>("VaguePercentage", "模糊词所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("AbstractPercentage", "抽象词所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("NegativePercentage", "否定词所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("FocusPercentage", "主题百分比"));
            // The person-pronoun keys also put Percent and Number at the end of the name rather
            // than at the start.
            dataEmpty.Add(new KeyValuePair<string, string>("SecondPersonPercent", "第二人称代词所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("SecondPersonNumber", "第二人称代词数量"));
            dataEmpty.Add(new KeyValuePair<string, string>("ThirdPersonPercent", "第三人称代词所占比例"));
            dataEmpty.Add(new KeyValuePair<string, string>("ThirdPersonNumber", "第三人称代词数量"));
            // Returns the same reference just stored in dataEmpty, so changing the result also
            // changes what the static field exposes until the next call.
            return dataEmpty;
        }

    }
}
