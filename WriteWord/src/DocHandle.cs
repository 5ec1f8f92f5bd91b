/*
 * Turns essay text into nested statistics and readability figures. GetReadAnalysis first tags the
 * whole text for prepositions, content words and punctuation. It then splits the text into CRLF
 * paragraphs, each paragraph into sentences through EnHelp, and each sentence into words through
 * DocUtil.TokeniseWord. Counts are summed from word to sentence to paragraph to document, and then
 * the averages and six readability indices are computed; the two helper fields are shared by all
 * these calls. GetStuExerReadAnalysis runs this analysis on each student essay, flattening XAML
 * flow documents to CRLF-joined text first, and appends average, maximum and minimum rows built by
 * reflection over the numeric properties.
 */
using NLPHelp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using WriteWord.DocHelp;
using WriteWord.DocMember;

namespace WriteWord
{
    /// <summary>
    /// Builds the paragraph, sentence and word statistics and the readability indices for one
    /// essay.
    /// </summary>
    public class DocHandle
    {
        /// <summary>
        /// One EnHelp instance serves sentence splitting, per-word tokenising and POS tagging for
        /// every call made on this object.
        /// </summary>
        EnHelp myEnHelp = new NLPHelp.EnHelp();
        /// <summary>
        /// Spelling checker whose CheckWord result is stored on each word as IsSpellError.
        /// </summary>
        SpellCheck.CheckHelp myCheckHelp = new SpellCheck.CheckHelp();
        /// <summary>
        /// 获取文档阅读分析数据
        /// </summary>
        /// <param name="docText">文档文本</param>
        /// <returns></returns>
        public DocInfo GetReadAnalysis(string docText)
        {

            // Part-of-speech counts come from a separate pass over the whole text before
            // paragraphs are split; on failure they stay at their defaults.
            DocInfo myDocInfo = GetDocPos(docText);

            // Paragraphs are split on CRLF only; text using bare LF becomes a single paragraph.
            // Empty lines are dropped, so paragraph ids count only non-empty lines.
            string[] paragArray = docText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            if (paragArray != null)
            {
                // Text with no non-empty line skips everything below, so Paragraphs and every
                // total and index keep DocInfo's defaults, apart from the POS counts already set
                // by GetDocPos.
                if (paragArray.Any())
                {
                    myDocInfo.Paragraphs = new List<ParagraphDef>();
                    int paraId = 1;
                    foreach (string paragTemp in paragArray)
                    {
                        List<SentencesDef> sentences = GetSentences(paragTemp);
                        ParagraphDef writePara = new ParagraphDef();
                        // Ids are 1-based in the order of non-empty lines; sentence ids restart at
                        // 1 inside each paragraph.
                        writePara.ParagraphId = paraId;
                        writePara.ParagraphText = paragTemp.Trim();
                        writePara.Sentences = sentences;
                        writePara.TotalWord = sentences.Select((p) => p.TotalWord).Sum();
                        writePara.TotalSent = sentences.Count;
                        writePara.TotalSyllables = sentences.Select((p) => p.TotalSyllables).Sum();
                        writePara.TotalCharactersLength = sentences.Select((p) => p.TotalCharactersLength).Sum();
                        writePara.TotalComplexWord = sentences.Select((p) => p.TotalComplexWord).Sum();
                        writePara.TotalSpellError = sentences.Select((p) => p.TotalSpellError).Sum();
                        // Misspelled words are flattened in sentence order with duplicates kept,
                        // so a word misspelled twice appears twice.
                        writePara.SpellErrorList = sentences.Select((p) => p.SpellErrorList).SelectMany(p => p).ToList();
                        writePara.TotalIngWord = sentences.Select((p) => p.TotalIngWord).Sum();
                        myDocInfo.Paragraphs.Add(writePara);
                        paraId++;
                    }

                    myDocInfo.TotalComplexWord = myDocInfo.Paragraphs.Select((p) => p.TotalComplexWord).Sum();
                    myDocInfo.TotalWord = myDocInfo.Paragraphs.Select((p) => p.TotalWord).Sum();
                    // Integer division: averages and percentages are truncated. A text with no
                    // tokenised words or no sentences gets zero for these averages and percentages.
                    myDocInfo.AvgWordLenght = myDocInfo.TotalWord == 0 ? 0 : myDocInfo.Paragraphs.Select((p) => p.TotalCharactersLength).Sum() / myDocInfo.TotalWord;
                    myDocInfo.TotalSent = myDocInfo.Paragraphs.Select((p) => p.TotalSent).Sum();
                    myDocInfo.AvgSentLength = myDocInfo.TotalSent == 0 ? 0 : myDocInfo.TotalWord / myDocInfo.TotalSent;
                    myDocInfo.TotalParagraph = paragArray.Count();
                    // TotalParagraph is at least 1 inside this branch, so this divisor is never
                    // zero; e.g. 7 sentences in 3 paragraphs gives 2.
                    myDocInfo.AvgParagraphLenght = myDocInfo.TotalSent / myDocInfo.TotalParagraph;
                    myDocInfo.TotalIngWord = myDocInfo.Paragraphs.Select((p) => p.TotalIngWord).Sum();
                    myDocInfo.TotalSyllables = myDocInfo.Paragraphs.Select((p) => p.TotalSyllables).Sum();
                    myDocInfo.TotalCharacters = myDocInfo.Paragraphs.Select((p) => p.TotalCharactersLength).Sum();
                    myDocInfo.TotalSpellError = myDocInfo.Paragraphs.Select((p) => p.TotalSpellError).Sum();
                    myDocInfo.SpellErrorList = myDocInfo.Paragraphs.Select((p) => p.SpellErrorList).SelectMany(p => p).ToList();
                    // Whole-number percentage, e.g. 7 prepositions in 40 words gives 700/40 = 17.
                    myDocInfo.PercentPreposition = myDocInfo.TotalWord == 0 ? 0 : 100 * myDocInfo.TotalPreposition / myDocInfo.TotalWord;
                    // Same truncated percentage for content words; the numerator comes from the
                    // tagger pass and the denominator from the tokeniser.
                    myDocInfo.PercentContentWord = myDocInfo.TotalWord == 0 ? 0 : 100 * myDocInfo.TotalContentWord / myDocInfo.TotalWord;
                    //flesch_ease
                    double flesch_ease = 206.835 - 1.015 * ((double)myDocInfo.TotalWord / myDocInfo.TotalSent) - 84.6 * ((double)myDocInfo.TotalSyllables / (double)myDocInfo.TotalWord);
                    myDocInfo.FleschEase = flesch_ease;
                    //flesch_level
                    double flesch_level = 0.39 * ((double)myDocInfo.TotalWord / myDocInfo.TotalSent) + 11.8 * ((double)myDocInfo.TotalSyllables / (double)myDocInfo.TotalWord) - 15.59;
                    myDocInfo.FleschLevel = flesch_level;
                    //ari
                    double ari = 4.71 * (double)myDocInfo.TotalCharacters / (double)myDocInfo.TotalWord + 0.5 * (double)myDocInfo.TotalWord / myDocInfo.TotalSent - 21.43;
                    myDocInfo.ari = ari;
                    //cl
                    double cl = 5.89 * (double)myDocInfo.TotalCharacters / (double)myDocInfo.TotalWord - 30 * myDocInfo.TotalSent / (double)myDocInfo.TotalWord - 15.8;
                    myDocInfo.cl = cl;
                    //fog
                    double fog = 0.4 * ((double)myDocInfo.TotalWord / myDocInfo.TotalSent + 100.0 * (double)myDocInfo.TotalComplexWord / (double)myDocInfo.TotalWord);
                    myDocInfo.fog = fog;

                    //smog
                    double smog = Math.Sqrt((double)myDocInfo.TotalComplexWord * 30.0 / myDocInfo.TotalSent) + 3;
                    myDocInfo.smog = smog;


                }

            }
            return myDocInfo;
        }

        /// <summary>
        /// Sentence split is delegated to EnHelp; each sentence gets 1-based ids and totals summed
        /// from its words.
        /// </summary>
        public List<SentencesDef> GetSentences(string text)
        {
            List<SentencesDef> sentList = new List<SentencesDef>();
            // Each sentence string from the splitter is tokenised again on its own, so word totals
            // are built per sentence.
            List<string> sentenceArray = myEnHelp.btnSplit_Click(text);
            int senId = 1;
            foreach (string sentTemp in sentenceArray)
            {
                List<WordDef> words = GetWords(sentTemp);
                SentencesDef writeSen = new SentencesDef();
                writeSen.SentId = senId;
                writeSen.SentText = sentTemp.Trim();
                writeSen.Words = words;
                writeSen.TotalWord = words.Count;
                writeSen.TotalSyllables = words.Select((p) => p.SyllablesCount).Sum();
                writeSen.TotalCharactersLength = words.Select((p) => p.CharactersLength).Sum();
                writeSen.TotalComplexWord = words.Where((p) => p.IsComplexWord).Count();
                // IsSpellError holds the result of CheckWord, so words where that is false are
                // counted and listed as spelling errors.
                writeSen.TotalSpellError = words.Where((p) => !p.IsSpellError).Count();
                writeSen.SpellErrorList = words.Where((p) => !p.IsSpellError).Select((p) => p.WordText).ToList();
                writeSen.TotalIngWord = words.Where((p) => p.IsIng).Count();
                sentList.Add(writeSen);
                senId++;
            }

            return sentList;
        }

        /// <summary>
        /// Tokenises with DocUtil.TokeniseWord; syllables and length use the raw token, while text,
        /// spelling and -ing checks use the EnHelp-tokenised form.
        /// </summary>
        public List<WordDef> GetWords(string text)
        {
            List<WordDef> wordList = new List<WordDef>();
            List<string> wordArray = DocUtil.TokeniseWord(text);
            int wordId = 1;
            foreach (string wordTemp in wordArray)
            {
                WordDef writeWord = new WordDef();

                string word = myEnHelp.btnTokenize_Click(wordTemp);
                writeWord.WordId = wordId;
                writeWord.WordText = word.Trim();
                writeWord.SyllablesCount = DocUtil.NumberOfSyllables(wordTemp);
                // Three or more syllables by NumberOfSyllables marks a complex word, feeding the
                // fog and SMOG indices.
                writeWord.IsComplexWord = writeWord.SyllablesCount >= 3 ? true : false;//估计是否复杂词
                // Length is that of the raw token, so apostrophes and hyphens that the tokeniser
                // keeps inside a token count as characters.
                writeWord.CharactersLength = wordTemp.Length;
                writeWord.IsSpellError = myCheckHelp.CheckWord(word.Trim());
                writeWord.IsIng = CheckIng(word.Trim());
                wordList.Add(writeWord);
                wordId++;
            }


            return wordList;
        }

        /// <summary>
        /// Counts POS tags in the tagger output by matching "/TAG " followed by a space, so a tag
        /// at the very end of the output with no trailing space is not counted.
        /// </summary>
        private DocInfo GetDocPos(string docText)
        {
            DocInfo docInfo = new DocInfo();
            try
            {
                string patternPro = @"/IN ";
                string patternCon = @"/VB |/VBD |/JJ |/VBG |/JJR |/VBN |/JJS |/VBP |/VBZ |/NN |/WP |/NNP |/WP\$ |/NNPS |/WRB |/NNS |/PRP |/PRP\$ |/RB |/RBR |/RBS ";
                // Counted as punctuation, this pattern matches the punctuation tags.
                string patternPun = @"/\. |/, |/: |/`` |/'' ";
                // Tagging runs on the whole text at once, independently of the CRLF paragraph
                // split done afterwards.
                string docPOS = myEnHelp.btnPOSTag_Click(docText);
                docInfo.TotalPreposition = Regex.Matches(docPOS, patternPro).Count;
                // Every alternative ends in a space, so /NN matches only the bare tag, while /NNS,
                // /NNP and /NNPS are counted by their own alternatives rather than twice.
                docInfo.TotalContentWord = Regex.Matches(docPOS, patternCon).Count;
                docInfo.TotalPunctuation = Regex.Matches(docPOS, patternPun).Count;
            }
            catch (Exception)
            {
            }

            return docInfo;
        }

        /// <summary>
        /// A word counts as -ing when it ends in "ing" (case-insensitive) and is not in
        /// WordLists.notIng; that list lookup is case-sensitive on the trimmed word.
        /// </summary>
        public bool CheckIng(string word)
        {
            bool uIng = false;
            // A null word ends in the catch and yields false.
            try
            {

                if (WordLists.notIng.Contains(word) == false)
                {
                    if (word.ToLower().EndsWith("ing"))
                    {
                        uIng = true;

                    }
                    else
                    {
                        uIng = false;
                    }

                }
            }
            catch (Exception)
            {
                uIng = false;

            }
            return uIng;

        }

        /// <summary>
        /// 学生作文的可读性分析：每篇作文一行（单词、句子、段落的个数与长度，拼写错误，易读性级别 StandOne 与
        /// 易读性 StandbyStringOne），其后是平均值、最大值、最小值三行。作文可为纯文本或流文档的 XAML
        /// </summary>
        public List<WriteSysUtil.StuExerReadAnalysises> GetStuExerReadAnalysis(IEnumerable<WriteSysUtil.StuExerEntity> stuExers)
        {
            var list = new List<WriteSysUtil.StuExerReadAnalysises>();
            foreach (var stuExer in stuExers)
            {
                // Ids follow list order starting at 1, and StudentName is taken from RealName.
                var r = new WriteSysUtil.StuExerReadAnalysises { StuExerReadAnalysisId = list.Count + 1, StudentName = stuExer.RealName };
                // Null content is treated as empty text.
                string text = stuExer.StuExerContent ?? "";
                // Content whose first non-blank character is '<' is parsed as XML; malformed XML
                // throws XmlException, which is not caught here and ends the whole call.
                if (text.TrimStart().StartsWith("<"))
                {
                    var paras = System.Xml.Linq.XDocument.Parse(text).Descendants().Where(e => e.Name.LocalName == "Paragraph");
                    // Each Paragraph element's Run texts are concatenated, preferring a Text
                    // attribute over element content, and paragraphs are joined with CRLF so
                    // GetReadAnalysis splits them the same way.
                    text = string.Join("\r\n", paras.Select(p => string.Concat(p.Descendants().Where(e => e.Name.LocalName == "Run").Select(e => (string)e.Attribute("Text") ?? e.Value))));
                }
                // Essays with no tokens keep the row's default values but are still added, so they
                // also enter the average, maximum and minimum rows.
                if (DocUtil.TokeniseWord(text).Count > 0)
                {
                    DocInfo doc = GetReadAnalysis(text);
                    var sents = doc.Paragraphs.SelectMany(p => p.Sentences).ToList();
                    var words = sents.SelectMany(s => s.Words).ToList();
                    r.wordCount = doc.TotalWord;
                    r.wordAvgLen = Math.Round((double)doc.TotalCharacters / doc.TotalWord, 2);
                    r.wordMaxLen = words.Max(w => w.CharactersLength);
                    r.wordMinLen = words.Min(w => w.CharactersLength);
                    r.sentCount = doc.TotalSent;
                    r.sentAvgLen = Math.Round(doc.TotalWord / doc.TotalSent, 2);
                    r.sentMaxLen = sents.Max(s => s.TotalWord);
                    r.sentMinLen = sents.Min(s => s.TotalWord);
                    r.paragraphCount = doc.TotalParagraph;
                    r.paragraphAvgLen = Math.Round(doc.TotalSent / doc.TotalParagraph, 2);
                    r.paragraphMaxLen = doc.Paragraphs.Max(p => p.TotalSent);
                    r.paragraphMinLen = doc.Paragraphs.Min(p => p.TotalSent);
                    r.spellError = doc.TotalSpellError;
                    r.StandOne = Math.Round(doc.FleschLevel, 2);
                    r.StandbyStringOne = Math.Round(doc.FleschEase, 2);
                }
                list.Add(r);
            }
            if (list.Count > 0)
            {
                string[] names = { "平均值", "最大值", "最小值" };
                // Only the average is rounded to two places; maximum and minimum pass through
                // unchanged.
                Func<IEnumerable<double>, double>[] aggregates = { v => Math.Round(v.Average(), 2), v => v.Max(), v => v.Min() };
                // Snapshot of the student rows only, so the average row added in the first pass
                // does not feed into the maximum and minimum rows.
                var rows = list.ToList();
                for (int k = 0; k < 3; k++)
                {
                    // Summary rows continue the numbering, e.g. with 3 students they get ids 4, 5
                    // and 6.
                    var row = new WriteSysUtil.StuExerReadAnalysises { StuExerReadAnalysisId = list.Count + 1, StudentName = names[k] };
                    // Every public int or double property except the id is aggregated, and
                    // properties of other types stay unset on summary rows. Convert.ChangeType
                    // turns the aggregated double back into the property type, so for an int
                    // property an average of 12.5 becomes 12 (round half to even).
                    foreach (var p in typeof(WriteSysUtil.StuExerReadAnalysises).GetProperties().Where(p => p.PropertyType == typeof(double) || p.PropertyType == typeof(int)))
                        if (p.Name != "StuExerReadAnalysisId")
                            p.SetValue(row, Convert.ChangeType(aggregates[k](rows.Select(x => Convert.ToDouble(p.GetValue(x)))), p.PropertyType));
                    list.Add(row);
                }
            }
            return list;
        }
    }
}
