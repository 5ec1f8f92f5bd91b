[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WriteWord.Tests")]

namespace WriteWord.MachineScore
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WriteSysEntity.DB;
    using WriteSysUtil.AnalysisEntity;
    using WriteWord.DocHelp;
    using WriteWord.DocMember;

    /// <summary>
    /// The counts machine scoring rests on, taken from one essay by CalcuScore.CalcuDoc or
    /// PingGai.GetSourceEx. Percentages are of the word count.
    /// </summary>
    internal class DocMeasure
    {
        public int Words, Sents, Paragraphs, SpellErrors, ToBe, Vague, Neg, Abst, ParagErrors;
        public int StartKeys, EndKeys, AllKeys, LevelsReached, LevelCount;
        public double AvgSentLength, AvgWordLength, FleschEase, FleschLevel, Diversity, PercentContentWord, ThirdPersonPercent;
        public string KeyWords;
    }

    public partial class CalcuScore
    {
        /// <summary>
        /// Machine scoring of m_DocParameter.inputStr (paragraphs end in CRLF): the five raw scores
        /// (0 to 100) and their weighted sum (tpOne to tpFive) in score, the comments in PYLs, and in
        /// CiCongClass the number of word levels whose dictionary words the essay uses. The
        /// standards are the ExerNorm of the level in exerNormArray.
        /// </summary>
        private void CalcuDoc(DocParameter m_DocParameter, out int CiCongClass, out List<string> PYLs, out AScore score)
        {
            string text = m_DocParameter.inputStr ?? "";
            ExerNorm norm = PickNorm(m_DocParameter.exerNormArray, m_DocParameter.level);
            PYLs = new List<string>();
            CiCongClass = 0;
            // DocHandle divides by the word count, so an essay without words gets 0 here.
            if (DocUtil.TokeniseWord(text).Count == 0)
            {
                score = new AScore();
                PYLs.Add("The essay has no words to score.\r\n");
                return;
            }
            DocInfo doc = new DocHandle().GetReadAnalysis(text);
            int staOrEnd = StaOrEndLength(norm);
            doc = this.GetTheme(staOrEnd, 2 * staOrEnd, m_DocParameter.keyWords ?? "", doc);
            List<SentencesDef> sents = doc.Paragraphs.SelectMany(p => p.Sentences).ToList();
            int first, second, third, vague, abst, neg;
            this.PersonCount(sents.Select(p => p.SentText).ToList(), out first, out second, out third);
            this.GetVagueCount(text, out vague);
            this.GetAbstract(text, out abst);
            this.GetNegativeCount(text, out neg);
            List<ComClass> levels = this.LevelWords(text);
            CiCongClass = levels.Count(p => p.StandbyIntOne > 0);
            string[] words = sents.SelectMany(p => p.Words).Select(p => p.WordText).ToArray();
            DocMeasure m = new DocMeasure
            {
                Words = doc.TotalWord, Sents = (int)doc.TotalSent, Paragraphs = (int)doc.TotalParagraph,
                SpellErrors = doc.TotalSpellError, ToBe = this.GetToBeCount(text), Vague = vague, Neg = neg, Abst = abst,
                ParagErrors = doc.ParagErrorCount, StartKeys = doc.StartKeyCount, EndKeys = doc.EndKeyCount,
                AllKeys = doc.StartKeyCount + doc.CenterKeyCount + doc.EndKeyCount,
                LevelsReached = CiCongClass, LevelCount = levels.Count,
                AvgSentLength = doc.AvgSentLength, AvgWordLength = (double)doc.TotalCharacters / doc.TotalWord,
                FleschEase = doc.FleschEase, FleschLevel = doc.FleschLevel,
                Diversity = double.Parse(this.GetRemoveLast(words)), PercentContentWord = doc.PercentContentWord,
                ThirdPersonPercent = 100.0 * third / Math.Max(1, sents.Count), KeyWords = m_DocParameter.keyWords
            };
            score = Grade(m, norm, m_DocParameter.Standard_WordCount,
                new[] { m_DocParameter.tpOne, m_DocParameter.tpTwo, m_DocParameter.tpThree, m_DocParameter.tpFour, m_DocParameter.tpFive }, PYLs);
        }

        /// <summary>
        /// The level's ExerNorm, else the first one given, else null (built-in standards only).
        /// </summary>
        internal static ExerNorm PickNorm(List<ExerNorm> exerNormArray, int level)
        {
            if (exerNormArray == null) return null;
            return exerNormArray.FirstOrDefault(p => p.CategoryID == level) ?? exerNormArray.FirstOrDefault();
        }

        /// <summary>
        /// Fewest words of a first or last paragraph: the norm's start (else end) paragraph length, else 30.
        /// </summary>
        internal static int StaOrEndLength(ExerNorm norm)
        {
            return norm == null ? 30 : (int)(norm.Standard_StartWordCount ?? norm.Standard_EndWordCount ?? 30);
        }

        /// <summary>
        /// The scoring rules. A raw score is 100 times the mean of its checks. A check is 1 where the
        /// essay meets its standard and falls off with the distance from it; one under 0.8 adds its
        /// comment. A check whose standard is unset (null in the norm) is left out. Weights are
        /// fluency, organisation, vocabulary, theme, conventions.
        /// </summary>
        internal static AScore Grade(DocMeasure m, ExerNorm norm, int standardWordCount, double[] weights, List<string> pl)
        {
            ExerNorm n = norm ?? new ExerNorm();
            double w = m.Words;
            bool keys = !string.IsNullOrWhiteSpace(m.KeyWords);
            AScore s = new AScore();
            s.FluencyDegreeScore = Part(
                Near(pl, m.FleschEase, n.Standard_fleshEase ?? 60, "Reading ease is {0:0.#}; about {1:0.#} suits this level."),
                Near(pl, m.AvgSentLength, n.Standard_SentAvgLength ?? 15, "Sentences average {0:0.#} words; about {1:0.#} reads best."),
                AtMost(pl, 100 * m.ToBe / w, n.Standard_ToBePercentage, "Forms of \"be\" are {0:0.#}% of the words (at most {1:0.#}%): use stronger verbs."));
            s.ArtFrameWorkScore = Part(
                AtLeast(pl, m.Paragraphs, 3, "The essay has {0} paragraph(s); at least {1} (introduction, body, conclusion) are expected."),
                Check(pl, Math.Max(0, 1 - 0.5 * m.ParagErrors), m.ParagErrors > 0, "The first or last paragraph is short: develop it.\r\n"),
                AtLeast(pl, m.Sents, n.Standard_SentCount, "The essay has {0} sentences; at least {1} are expected."));
            s.GlossaryStatScore = Part(
                AtLeast(pl, m.Diversity, 40, "Only {0:0.#}% of the words are distinct (at least {1}%): vary your vocabulary."),
                m.LevelCount == 0 ? null : AtLeast(pl, m.LevelsReached, m.LevelCount / 2.0, "Words come from {0} vocabulary level(s) (at least {1}): use more advanced words."),
                Near(pl, m.AvgWordLength, n.Standard_WordAvgLength, "Words average {0:0.#} letters; about {1:0.#} is expected."),
                AtMost(pl, 100 * m.Vague / w, n.Standard_VaguePercentage, "Vague words are {0:0.#}% of the words (at most {1:0.#}%): be precise."),
                AtMost(pl, 100 * m.Neg / w, n.Standard_NegPercentage, "Derogatory words are {0:0.#}% of the words (at most {1:0.#}%)."),
                Near(pl, 100 * m.Abst / w, n.Standard_AbstPercentage, "Abstract words are {0:0.#}% of the words; about {1:0.#}% is expected."));
            s.ThemeAndThoughtScore = Part(
                keys ? AtLeast(pl, m.StartKeys, 1, "The first paragraph does not state the topic (" + m.KeyWords + ").") : null,
                keys ? AtLeast(pl, m.EndKeys, 1, "The last paragraph does not return to the topic.") : null,
                keys ? AtLeast(pl, 100 * m.AllKeys / w, n.Standard_ThemePercentage ?? 1, "Topic words are {0:0.#}% of the text (at least {1:0.#}%): keep to the topic.") : null,
                AtLeast(pl, m.PercentContentWord, 40, "Content words are {0:0.#}% of the words (at least {1}%): say more with nouns, verbs and adjectives."),
                Near(pl, m.ThirdPersonPercent, n.Standard_ThirdPercentage, "{0:0.#}% of the sentences speak in the third person; about {1:0.#}% is expected."));
            s.ArtContextScore = Part(
                AtLeast(pl, m.Words, standardWordCount > 0 ? standardWordCount : (double?)null, "The essay has {0} words; {1} are required."),
                Check(pl, Math.Max(0, 1 - 10 * m.SpellErrors / w), m.SpellErrors > 0, m.SpellErrors + " word(s) are misspelled.\r\n"),
                Near(pl, m.FleschLevel, n.Standaed_fleshkincaid, "The text reads at grade {0:0.#}; grade {1:0.#} is expected."));
            s.AllScore = Convert.ToInt32(s.FluencyDegreeScore * weights[0] + s.ArtFrameWorkScore * weights[1]
                + s.GlossaryStatScore * weights[2] + s.ThemeAndThoughtScore * weights[3] + s.ArtContextScore * weights[4]);
            return s;
        }

        private static int Part(params double?[] checks)
        {
            List<double> done = checks.Where(p => p.HasValue).Select(p => p.Value).ToList();
            return done.Count == 0 ? 100 : Convert.ToInt32(100 * done.Average());
        }

        private static double? Check(List<string> pl, double value, bool weak, string comment)
        {
            if (weak) pl.Add(comment);
            return value;
        }

        /// <summary>Closeness to the standard: 1 at it, 0 at twice (or none of) it.</summary>
        private static double? Near(List<string> pl, double actual, double? standard, string comment)
        {
            if (standard == null) return null;
            double s = standard.Value;
            double v = s == 0 ? (actual == 0 ? 1 : 0) : Math.Max(0, 1 - Math.Abs(actual - s) / Math.Abs(s));
            return Check(pl, v, v < 0.8, string.Format(comment + "\r\n", actual, s));
        }

        /// <summary>Share of a least amount reached.</summary>
        private static double? AtLeast(List<string> pl, double actual, double? standard, string comment)
        {
            if (standard == null || standard <= 0) return null;
            double v = Math.Min(1, Math.Max(0, actual / standard.Value));
            return Check(pl, v, v < 0.8, string.Format(comment + "\r\n", actual, standard.Value));
        }

        /// <summary>1 up to a most amount, then falling to 0 at twice it.</summary>
        private static double? AtMost(List<string> pl, double actual, double? standard, string comment)
        {
            if (standard == null) return null;
            double s = standard.Value;
            double v = actual <= s ? 1 : (s <= 0 ? 0 : Math.Max(0, 1 - (actual - s) / s));
            return Check(pl, v, v < 0.8, string.Format(comment + "\r\n", actual, s));
        }
    }
}
