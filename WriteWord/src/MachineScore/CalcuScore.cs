/*
 * Scores an essay and supplies the text counters used in that scoring. DocPingFen reads
 * per-category weight strings and gets raw category scores and comment fragments from CalcuDoc. It
 * scales each raw score by the exam total and the category weight, then sums the rounded parts.
 * The protected helpers count features in essay text: keyword hits by paragraph position, matches
 * against word lists loaded through the Bll classes (negation, abstract, vague, to-be, personal
 * pronouns, word levels, a special dictionary), and a distinct-word percentage. Each helper loads
 * its list again on every call and shares no state with the others.
 */
namespace WriteWord.MachineScore
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using WriteSysUtil.AnalysisEntity;
    using WriteSysBll.WriteDocument;
    using WriteSysUtil;
    using WriteWord.DocMember;
    using WriteSysEntity.DB;
    using WriteSysEntity.DBEntity;
    using System.Data;
    using WriteSysBll.WriteDict;

    public partial class CalcuScore
    {
        private EtmGdlineBll egLineDao = new EtmGdlineBll();

        /// <summary>
        /// Returns a UniversitySource holding the category maxima, the grade score, the joined
        /// comment text and the weighted category scores. m_DocParameter is changed in place before
        /// CalcuDoc sees it. An exception thrown outside the final try block reaches the caller.
        /// </summary>
        public UniversitySource DocPingFen(DocParameter m_DocParameter, List<TypePercent> tpLists, List<ExerNorm> exerNormArray)
        {
            UniversitySource us = new UniversitySource();
            PingGai pg = new PingGai();
            List<ComClass> YLs = null;
            List<string> PYLs = null;
            AScore myScore = new AScore();
            int Scores = m_DocParameter.egScores;
            double f1 = (double)Scores / 100;
            int CiCongClass = 0;
            // These default weights add up to 1.0 and apply to any category whose name does not
            // appear in tpLists.
            double fluencyPercent = 0.25;
            double ArtFrameWorkPercent = 0.2;
            double GlossaryStatPercent = 0.10;
            double ThemeAndThoughtPercent = 0.40;
            double ArtContextStatPercent = 0.05;

            #region 获取评分配置信息
            foreach (TypePercent tp in tpLists)
            {
                if (tp.pingfenType == "流利程度")
                {
                    // ScoresPercent is cut at its first '%', so "25%" becomes 25 and then 0.25. A
                    // value with no '%' makes IndexOf return -1, and Remove then throws. A
                    // category that appears twice keeps its last value.
                    fluencyPercent = Convert.ToDouble((tp.ScoresPercent.Remove(tp.ScoresPercent.IndexOf("%")))) / 100;
                    us.FDScore = Scores * fluencyPercent;
                }
                if (tp.pingfenType == "组织与架构")
                {
                    ArtFrameWorkPercent = Convert.ToDouble((tp.ScoresPercent.Remove(tp.ScoresPercent.IndexOf("%")))) / 100;
                    us.aFWScore = Scores * ArtFrameWorkPercent;
                }
                if (tp.pingfenType == "词汇选择")
                {
                    GlossaryStatPercent = Convert.ToDouble((tp.ScoresPercent.Remove(tp.ScoresPercent.IndexOf("%")))) / 100;
                    us.GSScore = Scores * GlossaryStatPercent;
                }
                if (tp.pingfenType == "主题与思想")
                {
                    ThemeAndThoughtPercent = Convert.ToDouble((tp.ScoresPercent.Remove(tp.ScoresPercent.IndexOf("%")))) / 100;
                    us.TATSCorse = Scores * ThemeAndThoughtPercent;
                }
                if (tp.pingfenType == "文章内容")
                {
                    ArtContextStatPercent = Convert.ToDouble((tp.ScoresPercent.Remove(tp.ScoresPercent.IndexOf("%")))) / 100;
                    us.ACScore = Scores * ArtContextStatPercent;
                }
            }
            // The chosen fractions are copied onto the parameter object before it is passed to
            // CalcuDoc, so they sit on the object CalcuDoc receives.
            m_DocParameter.tpOne = fluencyPercent;
            m_DocParameter.tpTwo = ArtFrameWorkPercent;
            m_DocParameter.tpThree = GlossaryStatPercent;
            m_DocParameter.tpFour = ThemeAndThoughtPercent;
            m_DocParameter.tpFive = ArtContextStatPercent;
            // An exerNormArray already set on the parameter wins. The argument is used only when
            // that field is null.
            m_DocParameter.exerNormArray = m_DocParameter.exerNormArray ?? exerNormArray;

            us.FDScore = Scores * fluencyPercent;
            us.aFWScore = Scores * ArtFrameWorkPercent;
            us.GSScore = Scores * GlossaryStatPercent;
            us.TATSCorse = Scores * ThemeAndThoughtPercent;
            us.ACScore = Scores * ArtContextStatPercent;
            #endregion

            #region 等级分数
            WriteSysBll.WriteSkill.CategoryBll cbll = new WriteSysBll.WriteSkill.CategoryBll();
            WriteSysEntity.DB.Category fatherId = cbll.GetCategoryById(m_DocParameter.level);
            // The grade score comes from the category record for m_DocParameter.level. When that
            // record has no EnGradeScores, the exam total is used instead.
            if (fatherId.EnGradeScores != null)
            {
                us.ASScore = fatherId.EnGradeScores;
            }
            else
            {
                us.ASScore = Convert.ToInt32(Scores);
            }
            #endregion

            #region 计算文章得分
            // CalcuDoc fills the comment fragments and the raw per-category scores. CiCongClass is
            // read back but not used in this method.
            this.CalcuDoc(m_DocParameter, out CiCongClass, out PYLs, out myScore);
            us.PingYu = this.GetPingyu(PYLs);
            // Each part is f1 × raw × weight, rounded by Convert.ToInt32, which rounds halves to
            // even. For example, with egScores 15 (f1 0.15), a raw fluency score of 80 and weight
            // 0.25, the part is 3.0, which becomes 3. A result of 2.5 would become 2.
            int DouFD = Convert.ToInt32(f1 * myScore.FluencyDegreeScore * fluencyPercent);
            us.DouFD = DouFD;
            int DourAFW = Convert.ToInt32(f1 * myScore.ArtFrameWorkScore * ArtFrameWorkPercent);
            us.DourAFW = DourAFW;
            int DourGS = Convert.ToInt32(f1 * myScore.GlossaryStatScore * GlossaryStatPercent);
            us.DourGS = DourGS;
            int DouTAT = Convert.ToInt32(f1 * myScore.ThemeAndThoughtScore * ThemeAndThoughtPercent);
            us.DouTAT = DouTAT;
            int DourSSo = Convert.ToInt32(f1 * myScore.ArtContextScore * ArtContextStatPercent);
            us.DourSSo = DourSSo;
            #endregion

            #region 进行线性变化
            try
            {
                int OldSum = DouFD + DourAFW + DourGS + DouTAT + DourSSo;

                // Because f1 is Scores/100, this is OldSum for any nonzero Scores: with Scores 15
                // and OldSum 12, 0.15×12×100/15 = 12. The division is done in double, so Scores 0
                // gives NaN and does not throw.
                us.douAll = f1 * OldSum * 100 / Scores;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetPingyu", "CalculateScore");
            }
            #endregion

            return us;
        }

        /// <summary>
        /// Joins the fragments in list order with no separator. A null list throws inside the try,
        /// so the error is logged and an empty string is returned.
        /// </summary>
        public string GetPingyu(List<string> PingYuList)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (string item in PingYuList)
                {
                    sb.Append(item);
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetPingyu", "CalculateScore");
                return "";
            }

        }


        /// <summary>
        /// Writes word and keyword counts onto m_docInfo and returns the same object. The first
        /// paragraph counts as the start, the last as the end, and everything between as the
        /// centre. Key counts are added to whatever values the object already holds. If anything
        /// throws, for example an empty paragraph list at index 0, the object is returned with only
        /// the fields set before the failure.
        /// </summary>
        protected DocInfo GetTheme(int StaOrEndLength, int ContextLength, string keyWords, DocInfo m_docInfo)
        {
            try
            {
                int keyCount = 0;
                int count = m_docInfo.Paragraphs.Count;//获得主题段
                m_docInfo.StaWordsCount = m_docInfo.Paragraphs[0].TotalWord;
                m_docInfo.EndWordsCount = m_docInfo.Paragraphs[m_docInfo.Paragraphs.Count - 1].TotalWord;
                // With a single paragraph, that paragraph counts as both start and end, so its
                // words are subtracted twice here and its keywords are added to both StartKeyCount
                // and EndKeyCount.
                m_docInfo.CenWordsCount = m_docInfo.TotalWord - m_docInfo.StaWordsCount - m_docInfo.EndWordsCount;

                int contextCount = 0;
                for (int i = 1; i <= count; i++)
                {

                    int ParIdx = i - 1;
                    string ParagraphText = m_docInfo.Paragraphs[ParIdx].ParagraphText;
                    int ParagWordCount = m_docInfo.Paragraphs[ParIdx].TotalWord;//段内单词数

                    //关键词个数统计
                    if (i == 1)
                    {
                        this.GetThemeShowCount(ParagraphText, keyWords, out keyCount);
                        m_docInfo.StartKeyCount += keyCount;
                    }
                    if (i == count)
                    {
                        this.GetThemeShowCount(ParagraphText, keyWords, out keyCount);
                        m_docInfo.EndKeyCount += keyCount;
                    }
                    if (i != 1 && i != count)
                    {
                        this.GetThemeShowCount(ParagraphText, keyWords, out keyCount);
                        m_docInfo.CenterKeyCount += keyCount;
                    }

                    //主题段个数统计
                    if (i == 1 || i == count)
                    {
                        if (i == 1)//首段
                        {
                            // An opening or closing paragraph counts as an error only if it has
                            // between 1 and StaOrEndLength−1 words. Empty paragraphs are skipped.
                            // For example, with paragraphs of 8, 50 and 30 words and
                            // StaOrEndLength 10, only the first one adds 1.
                            if (ParagWordCount < StaOrEndLength && ParagWordCount > 0)
                            {
                                m_docInfo.ParagErrorCount += 1;
                            }
                        }
                        if (i == count)
                        {//末段 
                            if (ParagWordCount < StaOrEndLength && ParagWordCount > 0)
                            {
                                m_docInfo.ParagErrorCount += 1;
                            }
                        }
                    }
                    else
                    {  //正文区
                        if (ParagWordCount < ContextLength && ParagWordCount > 0)
                        {
                            contextCount += 1;
                        }
                    }
                }//for end
            }
            catch (Exception)
            {

            }

            return m_docInfo;
        }

        /// <summary>
        /// Sets keyCount to the number of case-sensitive whole-word matches of any comma-separated
        /// keyword in inputStr.
        /// </summary>
        protected void GetThemeShowCount(string inputStr, string keyWords, out int keyCount)
        {
            string keyWord = "";

            //关键词逗号分隔替换为 |
            keyWord = keyWords.Replace(',', '|');
            keyWord = "(" + keyWord + ")";
            keyCount = 0;
            // "water,air" becomes \b(water|air)\b, so the word boundaries apply to every
            // alternative. The keywords are inserted as regex text without escaping, so they must
            // form a valid pattern.
            string pattern = @"\b" + keyWord + @"\b";
            Regex rx = new Regex(pattern);
            MatchCollection mc = rx.Matches(inputStr, 0);
            int TempCount = mc.Count;
            if (TempCount > 0)
            {
                keyCount = keyCount + TempCount;

            }
        }


        /// <summary>
        /// Returns, as a string without the '%' sign, the number of distinct words as a percentage
        /// of StuContent.Length, rounded to 2 decimals. A converted form found in the conversion
        /// table is counted under its source word. The number is formatted with the current
        /// culture.
        /// </summary>
        protected string GetRemoveLast(string[] StuContent)
        {
            string wordList;
            string myWordlist = "";
            TokenConvertWordBll tokenWordBll = new TokenConvertWordBll();
            var data = tokenWordBll.GetAllTokenConvertWord();
            var InTokenWords = from myWord in data
                               where StuContent.Contains(myWord.WordStr)
                               select new WordInfo()
                               {
                                   wordId = myWord.TokenConvertWordId,
                                   wordStr = myWord.TokenSrcWord.WordStr,
                                   wordConvertStr = myWord.WordStr
                               };

            // Converted forms that share a source word fall into one group. For example, "went"
            // and "goes" both mapped to "go" count once.
            var InTokenGroup = InTokenWords.GroupBy(myWord => myWord.wordStr);
            var InTokenAnswer = from g in InTokenGroup
                                select new { WordStr = g.Key };

            // Student words that match no converted form are grouped by their own spelling. The
            // two group counts are then added together.
            List<string> tempWordList = (from p in InTokenWords select p.wordConvertStr).ToList<string>();
            var NotInTokenWords = from myWord in StuContent
                                  where !tempWordList.Contains(myWord)
                                  select new WordInfo()
                                  {
                                      wordId = 0,
                                      wordStr = myWord,
                                      wordConvertStr = myWord
                                  };
            var NotInTokenGroup = NotInTokenWords.GroupBy(myWord => myWord.wordStr);
            var NotInTokenAnswer = from g in NotInTokenGroup
                                   select new { WordStr = g.Key };


            int myWordCount = (InTokenAnswer.Count() + NotInTokenAnswer.Count());
            // For ["went","goes","cat","cat"], "went" and "goes" group under "go" and "cat" groups
            // once, giving 2×100/4 = 50 and returning "50". An empty array gives 0/0 in double,
            // which is NaN.
            double myHenZi = (double)myWordCount * 100 / StuContent.Length;
            string suibianzi = Math.Round(myHenZi, 2).ToString();
            wordList = suibianzi + "%";
            myWordlist = myWordCount + "," + wordList;

            return suibianzi;
        }



        /// <summary>
        /// Sums the whole-word regex matches of every trimmed negation entry. Overlapping entries
        /// each count their own matches.
        /// </summary>
        protected void GetNegativeCount(string inputStr, out int NegativeCount)
        {
            NegativeCount = 0;
            int BeivCount = 0;
            NegBll negBll = new NegBll();
            List<Neg> negList = negBll.GetAllNeg().ToList<Neg>();
            foreach (Neg myNeg in negList)
            {
                GetVANWordsCount(inputStr, myNeg.negContent.ToString().Trim(), out BeivCount);
                NegativeCount = NegativeCount + BeivCount;
            }
        }

        /// <summary>
        /// Returns how many space-separated words in inputStr equal a to-be entry after
        /// lowercasing. Each matching word counts once for every entry it equals.
        /// </summary>
        protected int GetToBeCount(string inputStr)
        {
            ToBeBll toBeBll = new ToBeBll();
            PunctuationBll punctuationBll = new PunctuationBll();
            StringBuilder sb = new StringBuilder(inputStr);
            List<ToBe> tobeList = toBeBll.GetAllToBe().ToList<ToBe>();
            List<Punctuation> punctuationList = punctuationBll.GetAllPunctuation().ToList<Punctuation>();
            int myCountsNumber = 0;
            // Each punctuation-table entry is rewritten in sb with its dots replaced by "*#*".
            // This stops dots inside those entries from splitting sentences in the Split below.
            foreach (Punctuation myPunctuattion in punctuationList)
            {
                var tempPunctuattionContent = myPunctuattion.PunctuationContent.Replace(
                    ".",
                    "*#*");

                sb.Replace(myPunctuattion.PunctuationContent, tempPunctuattionContent);
            }
            int myCount = 0;
            // Sentences end at ASCII or full-width . ? ! ;. Words are then split on single spaces
            // only, so a word with attached punctuation such as "is," never equals "is".
            string[] myPunctuations = sb.ToString().Split(new char[]
				{ '.', '?', '!', ';', '？', '。', '！', '；' });
            for (int j = 0; j < myPunctuations.Count<string>(); j++)
            {
                string myPunctuation = myPunctuations[j];
                string[] myWords = myPunctuation.Split(new char[]
						{ ' ' });
                for (int i = 0; i < myWords.Length; i++)
                {
                    string myWord = myWords[i];
                    // For each word that is not itself a to-be entry, this calls the to-be Bll
                    // once and then runs ReplasePublic against every entry.
                    if (toBeBll.GetToBeByContent(myWord.ToLower()) == null)
                    {
                        foreach (ToBe myToBe in tobeList)
                        {
                            this.ReplasePublic(sb, myWord, myToBe.ToBeContent);
                        }
                    }
                }
            }
            int tempCount = 0;
            for (int i = 0; i < myPunctuations.Count<string>(); i++)
            {
                int flag = 0;
                string myPunctuation = myPunctuations[i];
                string[] myWords = myPunctuation.Split(new char[]
						{ ' ' });
                for (int j = 0; j < myWords.Length; j++)
                {
                    string myWord = myWords[j];
                    foreach (ToBe myToBe in tobeList)
                    {
                        // The comparison lowercases the word but not the entry, so an entry stored
                        // with capitals never matches.
                        if (myWord.ToLower().Equals(myToBe.ToBeContent))
                        {
                            myCountsNumber++;
                            if (flag == 0)
                            {
                                flag++;
                                tempCount++;
                            }
                        }
                    }
                }
            }
            return myCountsNumber;
        }

        /// <summary>
        /// Sorts each sentence into at most one person class using case-sensitive whole-word
        /// pronoun patterns built from the pronoun table's types 1, 2 and 3.
        /// </summary>
        protected void PersonCount(List<string> sentList, out int FirstPersonCount, out int SecondPersonCount, out int ThirdPersonCount)
        {
            PersonproBll personproBll = new PersonproBll();
            List<Personpro> personList = personproBll.GetAllPersonpro().ToList<Personpro>();

            FirstPersonCount = 0;
            SecondPersonCount = 0;
            ThirdPersonCount = 0;
            string firstStr = "";
            string SecondStr = "";
            string ThirdStr = "";
            foreach (Personpro per in personList)
            {
                if (per.PersonproType == 1)
                {
                    firstStr = firstStr + per.PersonproContent + "|";
                }
                if (per.PersonproType == 2)
                {
                    SecondStr = SecondStr + per.PersonproContent + "|";
                }
                if (per.PersonproType == 3)
                {
                    ThirdStr = ThirdStr + per.PersonproContent + "|";
                }
            }
            // Each pattern drops the trailing '|'. If a type has no entries, its string is empty,
            // and Substring(0, -1) throws.
            firstStr = @"\b(" + firstStr.Substring(0, firstStr.Length - 1) + @")\b";
            SecondStr = @"\b(" + SecondStr.Substring(0, SecondStr.Length - 1) + @")\b";
            ThirdStr = @"\b(" + ThirdStr.Substring(0, ThirdStr.Length - 1) + @")\b";
            Regex rx1 = new Regex(firstStr);
            Regex rx2 = new Regex(SecondStr);
            Regex rx3 = new Regex(ThirdStr);
            foreach (string temp in sentList)
            {
                if (rx1.IsMatch(temp))
                {
                    FirstPersonCount = FirstPersonCount + 1;
                }
                else if (rx2.IsMatch(temp))
                {
                    SecondPersonCount = SecondPersonCount + 1;

                }
                else if (rx3.IsMatch(temp))
                {
                    ThirdPersonCount = ThirdPersonCount + 1;
                }
                else
                { }
            }
        }

        /// <summary>
        /// For each word level that has dictionary entries, returns the level name with the number
        /// of distinct tokens of inputStr found in that level. A token listed in several levels
        /// counts in each of them.
        /// </summary>
        protected List<ComClass> LevelWords(string inputStr)
        {
            string pattern = this.getWordFoayPattern();
            string sourceContent = inputStr;
            int splitterCount = 0;
            CommonDao myWordSplit = new CommonDao();
            ComClass YLItem = null;
            var YL = new List<ComClass>();

            string[] myWords = myWordSplit.SplitterWord(sourceContent, pattern, out splitterCount);
            var q = (from p in myWords select p).ToList<string>();
            List<string> wordsList = q.Distinct().ToList<string>();

            WordLevelBll wordLevelBll = new WordLevelBll();
            List<WordLevel> wordLevelList = wordLevelBll.GetAllWordLevel().ToList<WordLevel>();
            WordDictBll wordDictBll = new WordDictBll();
            List<WordDict> wordList = wordDictBll.GetAllWordDict().ToList<WordDict>();
            List<WordDict> wordItemList = null;
            foreach (WordLevel myLevelWord in wordLevelList)
            {
                int counter = 0;//级别读取标志
                wordItemList = wordList.Where(p => p.WordLevelID == myLevelWord.WordLevelID).ToList<WordDict>();//根据词汇等级遍历词库
                // Levels with no dictionary words produce no item, so the result can have fewer
                // items than wordLevelList. The match uses trimmed, case-sensitive equality.
                if (wordItemList.Count != 0 && wordItemList != null)
                {
                    foreach (string items in wordsList)
                    {
                        var wordResultList = wordItemList.Where(p => p.Word.ToString().Trim().Equals(items.ToString().Trim())).ToList<WordDict>();
                        if (wordResultList.Count != 0 && wordResultList != null)
                        {
                            counter = counter + 1;
                        }
                    }
                    YLItem = new ComClass();
                    YLItem.StandbyStringOne = myLevelWord.WordLevelName;
                    YLItem.StandbyIntOne = counter;
                    YL.Add(YLItem);
                }

            }
            return YL;
        }

        /// <summary>
        /// Counts every token, not only distinct ones, that equals a special-dictionary SourceDict
        /// entry, ignoring case and surrounding spaces. A token that matches two entries adds 2.
        /// </summary>
        protected int GetSpeDictLib(string inputStr)
        {
            SpeDictLibBll speBll = new SpeDictLibBll();
            List<SpeDictWord> speList = speBll.SelectAllSpeDictLib();
            string pattern = this.getWordFoayPattern();
            string sourceContent = inputStr;
            CommonDao myWordSplit = new CommonDao();
            int splitterCount = 0;
            string[] myWords = myWordSplit.SplitterWord(sourceContent, pattern, out splitterCount);
            int NegativeCount = 0;
            foreach (string myword in myWords)
            {
                foreach (SpeDictWord myspe in speList)
                {
                    if (myspe.SourceDict.ToLower().Trim().Equals(myword.ToLower().Trim()))
                    {
                        NegativeCount = NegativeCount + 1;
                    }
                }
            }
            return NegativeCount;
        }

        /// <summary>
        /// Sums the whole-word regex matches of every trimmed abstract-word entry in inputStr.
        /// </summary>
        protected void GetAbstract(string inputStr, out int AbstractCount)
        {
            AbstractCount = 0;
            int Abscount = 0;

            AbstBll abstBll = new AbstBll();
            List<Abst> absList = abstBll.GetAllAbst().ToList<Abst>();
            foreach (Abst mynAbs in absList)
            {
                GetVANWordsCount(inputStr, mynAbs.abstContent.Trim(), out Abscount);
                AbstractCount = AbstractCount + Abscount;
            }
        }

        /// <summary>
        /// Works the same way as GetAbstract but over the vague-word list.
        /// </summary>
        protected void GetVagueCount(string inputStr, out int VagueCount)
        {
            VagueCount = 0;
            int vagueCount = 0;
            VagueBll vagueBll = new VagueBll();
            List<Vague> vanList = vagueBll.GetAllVague().ToList<Vague>();
            foreach (Vague nV in vanList)
            {
                GetVANWordsCount(inputStr, nV.vagueContent.Trim(), out vagueCount);
                VagueCount = VagueCount + vagueCount;
            }

        }

        /// <summary>
        /// Count is the number of non-overlapping, case-sensitive \b…\b matches. items is used as
        /// pattern text, so regex metacharacters in it act as regex syntax.
        /// </summary>
        protected void GetVANWordsCount(string inputStr, string items, out int Count)
        {
            string pattern = @"\b" + items + @"\b";
            Regex rx = new Regex(pattern);
            MatchCollection mc = rx.Matches(inputStr, 0);
            Count = mc.Count;
        }
        /// <summary>
        /// When the word contains the to-be form as a proper substring, "*%*" is inserted after the
        /// first character of that match. Then every occurrence of the word in sb is replaced, even
        /// inside longer words. For example, "this" with the form "is" becomes "thi*%*s".
        /// </summary>
        protected void ReplasePublic(StringBuilder sb, string wrodcontent, string wrodContent)
        {
            if (wrodcontent.Contains(wrodContent) && !wrodcontent.Equals(wrodContent))
            {
                var index = wrodcontent.IndexOf(wrodContent);
                var temp = wrodcontent.Insert(index + 1, "*%*");
                sb.Replace(wrodcontent, temp);
            }

        }
        /// <summary>
        /// Matches one CJK ideograph at a time, or runs of Latin, accented, full-width or
        /// half-width letters with underscore, apostrophe and hyphen, or runs of ASCII or
        /// full-width digits with dots. For example, "我 can't 2.5" yields "我", "can't" and "2.5".
        /// </summary>
        protected string getWordFoayPattern()
        {
            string pattern = string.Empty;
            pattern = @"([\u4e00-\u9fff\uf900-\ufaff])|([a-zA-Z\u00a1-\u0217\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_\x27\x2D]+)|([0-9\uFF10-\uFF19-\.]+)";
            return pattern;
        }

        /// <summary>
        /// Converts half-width characters to their full-width forms and returns a new string. The
        /// input is left unchanged.
        /// </summary>
        public static string ToSBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // Space is handled first because the 65248 offset would map it to U+FF00 and not
                // to the ideographic space U+3000.
                if (c[i] == ' ')
                {
                    c[i] = '　';
                    continue;
                }
                // Adding 65248 (0xFEE0) moves '!' (33) to U+FF01 and 'A' (65) to U+FF21. Control
                // characters such as tab (9) are shifted too, to U+FEE9, and 127 is left as it is.
                if (c[i] < 127)
                    c[i] = (char)(c[i] + 65248);
            }
            return new string(c);
        }
    }
}
