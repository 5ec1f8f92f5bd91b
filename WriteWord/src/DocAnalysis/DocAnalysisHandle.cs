/*
 * Scores a text by word groups. GetAnalysis tokenises the text, then fills one shared
 * DocAnalysisEntity by calling the Neg, Abst, Vague, content-word and readability steps in that
 * order, and finally turns each group's match count into a percent of all tokens. The Neg, Abst
 * and Vague steps each build an alternation regex from database rows and collect every match. The
 * content-word step runs a part-of-speech tagger and keeps words whose tag is in a fixed list.
 * Each step catches its own exceptions, so one failing lookup does not stop the later steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysBll.WriteDocument;
using WriteSysEntity.DB;
using NLPHelp;
using SpellCheck;
using System.Text.RegularExpressions;
namespace WriteWord.DocAnalysis
{
    public class DocAnalysisHandle
    {
        /// <summary>
        /// Supplies the part-of-speech tagger used by GetContentWord.
        /// </summary>
        private EnHelp myEnHelp = new EnHelp();
        private CheckHelp myCheckHelp = new CheckHelp();
        /// <summary>
        /// One result object lives for the whole handle, so a second GetAnalysis call replaces its
        /// groups and returns that same object again.
        /// </summary>
        DocAnalysisEntity entity = new DocAnalysisEntity();      
        /// <summary>
        /// Matches word/TAG pairs in tagger output for verb, adjective, noun, wh-word, pronoun and
        /// adverb tags. The trailing word boundary keeps a short tag from matching inside a longer
        /// one: "dogs/NNS" fails the NN branch because S follows NN, but it matches the NNS branch.
        /// </summary>
        string ContentWordPattern = @"(\b\w+/VB\b)|(\b\w+/VBD\b)|(\b\w+/JJ\b)|(\b\w+/VBG\b)|(\b\w+/JJR\b)|(\b\w+/VBN\b)|(\b\w+/JJS\b)|(\b\w+/VBP\b)|(\b\w+/VBZ\b)|(\b\w+/NN\b)|(\b\w+/WP\b)|(\b\w+/NNP\b)|(\b\w+/WP\\$\b)|(\b\w+/NNPS\b)|(\b\w+/WRB\b)|(\b\w+/NNS\b)|(\b\w+/PRP\b)|(\b\w+/PRP\\$\b)|(\b\w+/RB\b)|(\b\w+/RBR\b)|(\b\w+/RBS\b)";
      
        /// <summary>
        /// These patterns are fields, not locals, so what a lookup step builds stays on the
        /// instance after the call.
        /// </summary>
        string NegPattern = string.Empty;
        string AbstPattern = string.Empty;
        string VaguePattern = string.Empty;

        /// <summary>
        /// 分析分作
        /// </summary>
        /// <param name="docText"></param>
        /// <returns></returns>
        public DocAnalysisEntity GetAnalysis(string docText)
        {            
            // A null token list skips every lookup and percentage, and the entity is returned as
            // it stands.
            entity.Words = WriteWord.DocHelp.DocUtil.TokeniseWord(docText);       
            if (entity.Words != null)
            {
                GetNegWords(docText);
                GetAbstWords(docText);
                GetVagueWords(docText);
                GetContentWord(docText);
                GetReadAnalysis(docText);

                // Integer division truncates the share to a whole percent: 7 matches among 30
                // words gives 700 / 30 = 23. An empty word list skips the division, and a
                // group left null by a failed lookup throws here.
                if (entity.Words.Count > 0)
                {
                    entity.NegWord.PercentNegWord = (entity.NegWord.Words.Count * 100) / entity.Words.Count;
                    entity.AbstWord.PercentAbstWord = (entity.AbstWord.Words.Count * 100) / entity.Words.Count;
                    entity.VagueWord.PercentVagueWord = (entity.VagueWord.Words.Count * 100) / entity.Words.Count;
                    entity.ContentWord.PercentContentWord = (entity.ContentWord.Words.Count * 100) / entity.Words.Count;
                }

            }
            return entity;
        }

        /// <summary>
        /// 负面评价词语
        /// </summary>
        /// <param name="docText"></param>
        public void GetNegWords(string docText)
        {
            try
            {
                // The group is created before the lookup, so it exists even when the query or the
                // match throws.
                entity.NegWord = new NegWords();
                List<string> words = new List<string>();
                WriteSysBll.WriteDocument.NegBll sc = new WriteSysBll.WriteDocument.NegBll();
                IQueryable<Neg> s = sc.GetAllNeg();
                foreach (Neg sd in s)
                {
                    // The first row starts the pattern without a leading bar. For example, rows
                    // "bad" and "poor" give (\bbad\b)|(\bpoor\b).
                    if (NegPattern == string.Empty)
                        NegPattern = string.Format(@"(\b{0}\b)", sd.negContent);
                    else
                        NegPattern += string.Format(@"|(\b{0}\b)", sd.negContent);
                }
                // Matching is case-sensitive, and each occurrence is added, so a repeated word
                // counts once per appearance. With no rows the pattern stays empty and matches an
                // empty string at every position.
                MatchCollection regUrl = Regex.Matches(docText, NegPattern);
                foreach (Match m in regUrl)
                {
                    words.Add(m.Value);
                }
                entity.NegWord.Words = words;
            }
            catch (Exception e)
            {

            }

        }

        /// <summary>
        /// 精简词语
        /// </summary>
        /// <param name="docText"></param>
        public void GetAbstWords(string docText)
        {
            try
            {
                entity.AbstWord = new AbstWords();
                List<string> words = new List<string>();
                WriteSysBll.WriteDocument.AbstBll sc = new WriteSysBll.WriteDocument.AbstBll();
                // This follows the same build-and-match steps as GetNegWords, using the Abst rows.
                IQueryable<Abst> s = sc.GetAllAbst();
                foreach (Abst sd in s)
                {
                    if (AbstPattern == string.Empty)
                        AbstPattern = string.Format(@"(\b{0}\b)", sd.abstContent);
                    else
                        AbstPattern += string.Format(@"|(\b{0}\b)", sd.abstContent);
                }
                MatchCollection regUrl = Regex.Matches(docText, AbstPattern);
                foreach (Match m in regUrl)
                {
                    words.Add(m.Value);
                }
                entity.AbstWord.Words = words;
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 模糊词语
        /// </summary>
        /// <param name="docText"></param>
        public void GetVagueWords(string docText)
        {
            try
            {
                entity.VagueWord = new VagueWords();
                WriteSysBll.WriteDocument.VagueBll sc = new WriteSysBll.WriteDocument.VagueBll();
                List<string> words = new List<string>();
                // This follows the same build-and-match steps as GetNegWords, using the Vague
                // rows.
                IQueryable<Vague> s = sc.GetAllVague();
                foreach (Vague sd in s)
                    {
                        if (VaguePattern == string.Empty)
                            VaguePattern = string.Format(@"(\b{0}\b)", sd.vagueContent);
                        else
                            VaguePattern += string.Format(@"|(\b{0}\b)", sd.vagueContent);
                    }
                    MatchCollection regUrl = Regex.Matches(docText, VaguePattern);
                    foreach (Match m in regUrl)
                    {
                        words.Add(m.Value);
                    }
                    entity.VagueWord.Words = words;
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 获取实词
        /// </summary>
        /// <param name="docText"></param>
        public void GetContentWord(string docText)
        {
            try
            {
                entity.ContentWord = new ContentWords();
                List<string> words = new List<string>();
                // The tagged string is expected to hold tokens in word/TAG form, which
                // ContentWordPattern matches against.
                string tag = myEnHelp.btnPOSTag_Click(docText);
                MatchCollection regContent = Regex.Matches(tag, ContentWordPattern);
                foreach (Match m in regContent)
                {
                    // Only the text before the slash is kept, so "runs/VBZ" adds "runs".
                    words.Add(m.Value.Substring(0,m.Value.IndexOf("/")));
                }

                entity.ContentWord.Words = words;
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 获取可读性分析结果
        /// </summary>
        /// <param name="docText"></param>
        public void GetReadAnalysis(string docText)
        {
            try
            {
                DocHandle doc = new DocHandle();
                // The readability result goes to docInfo and takes no part in the percentages
                // computed in GetAnalysis.
                entity.docInfo = doc.GetReadAnalysis(docText);
            }
            catch (Exception e)
            {

            }
        }
    }
}
