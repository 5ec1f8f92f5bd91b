/*
 * Scores one essay. It counts the text through GetWordStatisticsExEx, using the norm picked for
 * level to set the two length arguments. It then adds person, vague, abstract, negative, to-be and
 * level-word counts and puts them all into one DocMeasure. It copies the basic counts onto entity
 * and hands the measure, the norm and the five score arguments to CalcuScore.Grade, whose AScore
 * gives ps. An essay with no words returns at once with a default AScore, zero and a single
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysUtil.AnalysisEntity;
using WriteWord.MachineScore;

namespace WriteWord
{
    public partial class PingGai
    {
        /// <summary>
        /// Machine scoring with the outside analyser's numbers (CalculateScore.PingFen): counts the
        /// essay with GetWordStatisticsExEx and the word lists, stores the counts in entity, and
        /// grades them by CalcuScore's rules, taking readability from Standard_fleshEase and
        /// Standaed_fleshkincaid (the analyser's values) and content words from entity. ps is the
        /// weighted total. The analyser's preposition, clause, -ing and punctuation counts are not
        /// scored.
        /// </summary>
        public void GetSourceEx(List<string> sentList, int level, double FDScores, double aFWScores, double GSScores, double TATSCorses, double ACScores,
            string UserArticle, string keyWord, int StandardWordCount, List<ExerNorm> exerNormArray, double Standard_fleshEase, double Standaed_fleshkincaid,
            int PrepositionCount, double PercentPreposition, int ComplexSentCount, double ContentWordLength, int ingCount, int PunctuationCount, int PunctuationSymbol,
            out int ps, out List<string> plList, out AScore myAScore, CalculateEntity entity)
        {
            ExerNorm norm = CalcuScore.PickNorm(exerNormArray, level);
            int staOrEnd = CalcuScore.StaOrEndLength(norm);
            int sentCount, wordsCount, spell, grammar, startKeys, staWords, endKeys, endWords, centerKeys, cenWords, paragraphs, paragErrors;
            double sentAvg, wordAvg, fish, fishkin, paraLength;
            // keyWord ?? "" keeps a null keyword from reaching the counter.
            GetWordStatisticsExEx(UserArticle, keyWord ?? "", staOrEnd, 2 * staOrEnd, out sentCount, out sentAvg, out wordsCount, out wordAvg,
                out spell, out grammar, out startKeys, out staWords, out endKeys, out endWords, out centerKeys, out cenWords,
                out fish, out fishkin, out paragraphs, out paraLength, out paragErrors);
            plList = new List<string>();
            // This early return happens before entity is touched, so entity keeps whatever counts
            // it held before, and plList holds only this one message.
            if (wordsCount == 0)
            {
                myAScore = new AScore();
                ps = 0;
                plList.Add("The essay has no words to score.\r\n");
                return;
            }
            int first, second, third, vague, abst, neg;
            PersonCount(sentList, out first, out second, out third);
            GetVagueCount(UserArticle, out vague);
            GetAbstract(UserArticle, out abst);
            GetNegativeCount(UserArticle, out neg);
            List<ComClass> levels = LevelWords(UserArticle);
            // ThirdPersonPercent divides by at least 1, so an empty sentList gives 0 rather than
            // NaN; for example, third = 3 with 12 sentences gives 25. Diversity is parsed with the
            // current culture, so it throws a FormatException when GetRemoveLast's text is not a
            // number in that culture. LevelsReached counts the level entries whose StandbyIntOne
            // is above zero, out of LevelCount entries.
            DocMeasure m = new DocMeasure
            {
                Words = wordsCount, Sents = sentCount, Paragraphs = paragraphs, SpellErrors = spell, ToBe = GetToBeCount(UserArticle),
                Vague = vague, Neg = neg, Abst = abst, ParagErrors = paragErrors, StartKeys = startKeys, EndKeys = endKeys,
                AllKeys = startKeys + centerKeys + endKeys, LevelsReached = levels.Count(p => p.StandbyIntOne > 0), LevelCount = levels.Count,
                AvgSentLength = sentAvg, AvgWordLength = wordAvg, FleschEase = Standard_fleshEase, FleschLevel = Standaed_fleshkincaid,
                Diversity = double.Parse(GetRemoveLast(GetWords(UserArticle).ToArray())), PercentContentWord = entity.PercentContentWords,
                ThirdPersonPercent = 100.0 * third / Math.Max(1, sentList.Count), KeyWords = keyWord
            };
            // These counts, and levelex below, are written only on the non-empty path and before
            // grading.
            entity.aWordsCount = wordsCount;
            entity.aSentCount = sentCount;
            entity.aSentAvgLength = sentAvg;
            entity.aWordAvgLength = wordAvg;
            entity.aParaLength = paraLength;
            entity.levelex = m.LevelsReached;
            // The five score arguments go to Grade as one array in this order. plList is passed
            // along too, so it can come back holding more than it held here; ps copies AllScore
            // from the returned AScore.
            myAScore = CalcuScore.Grade(m, norm, StandardWordCount, new[] { FDScores, aFWScores, GSScores, TATSCorses, ACScores }, plList);
            ps = myAScore.AllScore;
        }
    }
}
