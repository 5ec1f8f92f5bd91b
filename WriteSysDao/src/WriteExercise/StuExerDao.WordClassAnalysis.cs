/*
 * Builds, for one teacher exercise, a per-student part-of-speech profile from stored word-level
 * tagging rows. It loads the student submissions for the exercise, optionally narrowed by state.
 * For each submission it removes punctuation tokens from the tagged words and groups the rest by
 * tag. Verb, noun, adjective and adverb counts are read from those groups into two parallel
 * fourteen-slot lists, raw counts and shares of all words, and the grouped words are attached for
 * display. Submissions with no non-punctuation words produce no entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;

namespace WriteSysDao.WriteExercise
{
    public partial class StuExerDao
    {
        /// <summary>
        /// （句法分析）
        /// </summary>
        /// <param name="teachExerId"></param>
        /// <param name="ExerState"></param>
        /// <returns>学生词性分析词云</returns>
        public List<WriteSysUtil.WordClassAnalysis> getStuExerWordClassAnalysis(int teachExerId, string ExerState)
        {
            // Any failure in the queries or the per-student loop reaches the outer catch, which
            // logs the message and rethrows, so callers get either the full list or an exception.
            try
            {
                List<WriteSysUtil.WordClassAnalysis> wordClass = new List<WriteSysUtil.WordClassAnalysis>();

                // The submission query is deferred and only runs when the foreach enumerates it;
                // the state filter is added only for a non-empty ExerState, so null or "" returns
                // submissions in every state.
                var list = DBContext.StuExer.Where(m => m.TeachExerID == teachExerId);
                //发布状态筛选
                if (!string.IsNullOrEmpty(ExerState))
                    list = list.Where(p => p.ExerState == ExerState);
                // A token is dropped from both the word total and the tag groups only when its
                // trimmed word text equals one of these entries exactly, so a word such as "a." is
                // kept.
                string[] op = { ".", "。", ",", "，", ";", "；", "'", "‘", "’", "?", "？", "!", "！", "`", "~", "@", "#", "$", "%", "^", "&", "*", "(", ")", "（", "）", "{", "}", "_", "+", "|", "<", ">", "《", "》", "【", "】", "·", "\\", "[", "\\", "]", "]" };
                foreach (var exer in list)
                {
                    // Tagged word rows that belong to any sentence of the current submission.
                    var sent = DBContext.StuExerSentIndex.Where(m => m.StuExerSent.StuExerID == exer.StuExerID && m.StuExerSent != null);
                    sent = sent.Where(p => !op.Contains(p.WordName.Trim()));
                    // ans is the denominator for every share below; the block runs only when the
                    // count is above zero, so those divisions never divide by zero.
                    int ans = sent.Count();
                    if (sent != null && sent.Count() > 0)
                    {
                        WriteSysUtil.WordClassAnalysis item = new WriteSysUtil.WordClassAnalysis();
                        item.stuid = Convert.ToInt32(exer.SysUserID);
                        item.stuName = exer.Student.SysUserName;
                        item.allWord = ans;
                        // classNum holds shares and sNum raw counts, filled in the same fixed
                        // order: VB group, VBD, VBG, VBN, NN, NNP, NNS, NNPS, JJ, JJR, JJS, RB,
                        // RBR, RBS. Consumers rely on these index positions.
                        List<double> classNum = new List<double>();
                        List<int> sNum = new List<int>();

                        // Keeps words whose tag contains VB, NN, JJ or RB anywhere, so a tag such
                        // as WRB also passes, and excludes tags carrying the listed punctuation
                        // marks. It groups by the untrimmed tag, and each group keeps its word
                        // rows for the word lists built later.
                        var num = sent.Where(w => (w.PartOfSpeech.Contains("VB") || w.PartOfSpeech.Contains("NN") || w.PartOfSpeech.Contains("JJ") || w.PartOfSpeech.Contains("RB"))
                            && !w.PartOfSpeech.Contains(".") && !w.PartOfSpeech.Contains(",") && !w.PartOfSpeech.Contains("。") && !w.PartOfSpeech.Contains(";")
                            && !w.PartOfSpeech.Contains("，") && !w.PartOfSpeech.Contains("；") && !w.PartOfSpeech.Contains("'")).GroupBy(w => w.PartOfSpeech).Select(g => new { PartOfSpeech = g.Key, PartOfSpeechCount = g.Count(), PartOfSpeechList = g });
                        // The base-verb slot sums the groups whose trimmed tag is VB, VBZ or VBP.
                        // For example, 2 VB plus 1 VBZ and no VBP gives 3, and with no match it is
                        // 0.
                        var vbCount = !(num.Where(m => m.PartOfSpeech.Trim() == "VB" || m.PartOfSpeech.Trim() == "VBZ" || m.PartOfSpeech.Trim() == "VBP").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "VB" || m.PartOfSpeech.Trim() == "VBZ" || m.PartOfSpeech.Trim() == "VBP").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "VB" || m.PartOfSpeech.Trim() == "VBZ" || m.PartOfSpeech.Trim() == "VBP").Select(m => m.PartOfSpeechCount).Sum() : 0;
                        // Each remaining slot takes the count of the first group whose trimmed tag
                        // equals the named tag, or 0 when no group matches.
                        var vbdCount = !(num.Where(m => m.PartOfSpeech.Trim() == "VBD").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "VBD").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "VBD").Select(m => m.PartOfSpeechCount).First() : 0;
                        var vbgCount = !(num.Where(m => m.PartOfSpeech.Trim() == "VBG").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "VBG").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "VBG").Select(m => m.PartOfSpeechCount).First() : 0;
                        var vbnCount = !(num.Where(m => m.PartOfSpeech.Trim() == "VBN").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "VBN").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "VBN").Select(m => m.PartOfSpeechCount).First() : 0;

                        // Matching is exact after trimming, so NN counts only NN words and plural
                        // or proper nouns go to their own slots.
                        var nnCount = !(num.Where(m => m.PartOfSpeech.Trim() == "NN").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "NN").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "NN").Select(m => m.PartOfSpeechCount).First() : 0;
                        var nnpCount = !(num.Where(m => m.PartOfSpeech.Trim() == "NNP").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "NNP").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "NNP").Select(m => m.PartOfSpeechCount).First() : 0;
                        var nnsCount = !(num.Where(m => m.PartOfSpeech.Trim() == "NNS").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "NNS").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "NNS").Select(m => m.PartOfSpeechCount).First() : 0;
                        var nnpsCount = !(num.Where(m => m.PartOfSpeech.Trim() == "NNPS").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "NNPS").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "NNPS").Select(m => m.PartOfSpeechCount).First() : 0;

                        var jjCount = !(num.Where(m => m.PartOfSpeech.Trim() == "JJ").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "JJ").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "JJ").Select(m => m.PartOfSpeechCount).First() : 0;
                        var jjrCount = !(num.Where(m => m.PartOfSpeech.Trim() == "JJR").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "JJR").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "JJR").Select(m => m.PartOfSpeechCount).First() : 0;
                        var jjsCount = !(num.Where(m => m.PartOfSpeech.Trim() == "JJS").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "JJS").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "JJS").Select(m => m.PartOfSpeechCount).First() : 0;

                        var rbCount = !(num.Where(m => m.PartOfSpeech.Trim() == "RB").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "RB").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "RB").Select(m => m.PartOfSpeechCount).First() : 0;
                        var rbrCount = !(num.Where(m => m.PartOfSpeech.Trim() == "RBR").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "RBR").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "RBR").Select(m => m.PartOfSpeechCount).First() : 0;
                        var rbsCount = !(num.Where(m => m.PartOfSpeech.Trim() == "RBS").Select(m => m.PartOfSpeechCount) == null || num.Where(m => m.PartOfSpeech.Trim() == "RBS").Select(m => m.PartOfSpeechCount).Count() <= 0) ? num.Where(m => m.PartOfSpeech.Trim() == "RBS").Select(m => m.PartOfSpeechCount).First() : 0;

                        // The share is of all non-punctuation words, rounded to three places: 3
                        // verbs out of 20 words gives 0.15, and 1 out of 3 gives 0.333. Because
                        // ans also counts words with other tags, the fourteen shares need not sum
                        // to 1.
                        double vbclass = Math.Round((double)vbCount / ans, 3);
                        classNum.Add(vbclass);
                        sNum.Add(vbCount);

                        double vbdclass = Math.Round((double)vbdCount / ans, 3);
                        classNum.Add(vbdclass);
                        sNum.Add(vbdCount);

                        double vbgclass = Math.Round((double)vbgCount / ans, 3);
                        classNum.Add(vbgclass);
                        sNum.Add(vbgCount);

                        double vbnclass = Math.Round((double)vbnCount / ans, 3);
                        classNum.Add(vbnclass);
                        sNum.Add(vbnCount);

                        double nnclass = Math.Round((double)nnCount / ans, 3);
                        classNum.Add(nnclass);
                        sNum.Add(nnCount);

                        double nnpclass = Math.Round((double)nnpCount / ans, 3);
                        classNum.Add(nnpclass);
                        sNum.Add(nnpCount);

                        double nnsclass = Math.Round((double)nnsCount / ans, 3);
                        classNum.Add(nnsclass);
                        sNum.Add(nnsCount);

                        double nnpsclass = Math.Round((double)nnpsCount / ans, 3);
                        classNum.Add(nnpsclass);
                        sNum.Add(nnpsCount);

                        double jjclass = Math.Round((double)jjCount / ans, 3);
                        classNum.Add(jjclass);
                        sNum.Add(jjCount);

                        double jjrclass = Math.Round((double)jjrCount / ans, 3);
                        classNum.Add(jjrclass);
                        sNum.Add(jjrCount);

                        double jjsclass = Math.Round((double)jjsCount / ans, 3);
                        classNum.Add(jjsclass);
                        sNum.Add(jjsCount);

                        double rbclass = Math.Round((double)rbCount / ans, 3);
                        classNum.Add(rbclass);
                        sNum.Add(rbCount);

                        double rbrclass = Math.Round((double)rbrCount / ans, 3);
                        classNum.Add(rbrclass);
                        sNum.Add(rbrCount);

                        double rbsclass = Math.Round((double)rbsCount / ans, 3);
                        classNum.Add(rbsclass);
                        sNum.Add(rbsCount);

                        // Each element is one tag group from the filter above, including tags such
                        // as WRB that have no slot in the counts.
                        var info = num.Select(p => p.PartOfSpeechList);

                        List<WriteSysUtil.WordAnalysisEntity> itmeL = new List<WriteSysUtil.WordAnalysisEntity>();
                        // One word-list entry is built per tag group, with the tag as its type and
                        // the word text of every row in that group.
                        foreach (var s in info)
                        {
                            // If building one group's list throws, that group is left out of
                            // wordAsList and the loop continues with the next group.
                            try
                            {
                                WriteSysUtil.WordAnalysisEntity isent = new WriteSysUtil.WordAnalysisEntity();
                                isent.wordType = s.Key;
                                isent.wordList = s.Select(p => p.WordName).ToList();
                                itmeL.Add(isent);
                            }
                            catch (Exception)
                            { }
                        }
                        // The word lists, raw counts and shares all come from the same grouped
                        // query, so they describe the same filtered words.
                        item.wordAsList = itmeL;
                        item.wordNum = sNum;
                        item.wordClassNum = classNum;

                        wordClass.Add(item);
                    }
                }
                // Holds one entry per submission with at least one counted word, in the order the
                // query returns them, and is empty when no submission qualifies.
                return wordClass;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged before the exception is rethrown to the
                // caller.
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllStuExer", className);
                throw ex;
            }
        }
    }
}
