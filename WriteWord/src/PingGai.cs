/*
 * Analyses an essay's text and returns counts used to score its writing: paragraph lengths, words,
 * sentences, to-be verbs, personal pronouns, word levels, special-dictionary words, vague,
 * abstract and negative words, and keyword hits per paragraph. Most counters create a fresh BLL
 * object on every call, load a whole word list from it, and then match the input with `\b`-bounded
 * regular expressions or with plain string comparison. GetWordStatisticsExEx combines the pieces.
 * It splits the input into paragraphs on CRLF, runs GetWords and GetThemeShowCount on each
 * paragraph, and then derives sentence, word and length averages for the whole text.
 * GetParagraphInfo does a similar paragraph-length check, but lets a hidden Word instance find the
 * paragraphs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysUtil.AnalysisEntity;
using System.Text.RegularExpressions;
using WriteSysBll.WriteDocument;
using WriteSysBll.WriteDict;
using System.Data;
using NLPHelp;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using WriteConvert;
using System.Data.Common;

namespace WriteWord
{
    public partial class PingGai
    {
        #region 方法

        /// <summary>
        /// 获取段落
        /// </summary>
        /// <param name="inputString"></param>
        /// <param name="StaOrEndLength"></param>
        /// <param name="ContextLength"></param>
        /// <returns></returns>
        public string GetParagraphInfo(string inputString, int StaOrEndLength, int ContextLength)
        {

            // The Word COM references are declared outside the try so that the finally block can
            // close and release whatever was created, even when startup fails partway.
            Microsoft.Office.Interop.Word.Application wordApp = null;
            Microsoft.Office.Interop.Word._Document wordDoc = null;
            // Missing.Value fills the optional COM parameters, which are passed by ref. falseObj
            // is later passed as SaveChanges, so the scratch document is discarded.
            object missing = System.Reflection.Missing.Value;
            object falseObj = false;
            object filePath = missing;
            object start = missing;
            string tempValue = string.Empty;
            try
            {
                // Each call starts its own Word application instance and shuts it down in the
                // finally block.
                wordApp = new Microsoft.Office.Interop.Word.Application();

                object protectionType = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                wordApp.Visible = false;
                wordApp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;//隐藏winword
                // Moves the window far off-screen in case Word shows it despite Visible being
                // false.
                wordApp.Top = -3000;
                wordDoc = wordApp.Documents.Add(ref missing, ref missing, ref missing, ref missing);

                // The text goes into an empty document so that Word's own paragraph splitting
                // decides where the paragraphs begin and end.
                wordDoc.Words.First.InsertBefore(inputString);

                int paragraphCount = wordDoc.Content.Paragraphs.Count;
                int sentCount = wordDoc.Content.Sentences.Count;
                int wordsCount = wordDoc.Content.Words.Count;

                ComSplit obj = new ComSplit();

                // Word collections are 1-based, so k runs from 1 through paragraphCount inclusive.
                for (int k = 1; k <= paragraphCount; k++)
                {
                    ///起始段
                    int temWords = 0;
                    // The first and last paragraphs are checked against StaOrEndLength and all
                    // others against ContextLength. A single-paragraph text is both first and
                    // last, so it can receive both messages.
                    if (k == 1 || k == paragraphCount)
                    {
                        if (k == 1)//起始段

                            temWords = wordDoc.Paragraphs[k].Range.Words.Count;
                        // When k is only the last paragraph, temWords is still 0 here, so this
                        // check is skipped and the last paragraph is handled in the block below.
                        if (temWords > 0)
                        {
                            // Example: with StaOrEndLength 40, a 25-word opening paragraph appends
                            // the introductory message. Paragraphs with zero words never add a
                            // message.
                            if (temWords < StaOrEndLength)
                                tempValue += "Your Introductory Paragraph has  words\t\uF0EF Check for development<br />";

                        }

                        if (k == paragraphCount)//结束段
                        {
                            temWords = wordDoc.Paragraphs[k].Range.Words.Count;
                            if (temWords > 0)
                            {
                                if (temWords < StaOrEndLength)
                                    tempValue += "Your Concluding Paragraph has words\t\uF0EF Check for development<br />";
                            }
                        }
                    }
                    else
                    {
                        temWords = wordDoc.Paragraphs[k].Range.Words.Count;
                        if (temWords > 0)
                        {
                            // Body paragraphs are numbered from 1, so Word paragraph 2 is reported
                            // as "Body Paragraph 1".
                            if (temWords < ContextLength)
                                tempValue += "Body Paragraph " + (k - 1) + " has words\t\uF0EF Check for development<br />";
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any COM or counting failure yields an empty string, the same result as a text
                // with no short paragraphs. The finally block still runs after this return.
                tempValue = "";
                return tempValue;
            }
            finally
            {
                if (wordDoc != null)
                {
                    // The document is closed without saving before Word quits, and the document
                    // reference is released before the application reference.
                    wordDoc.Close(ref falseObj, ref missing, ref missing);
                    ComObject.Release(wordDoc);
                    wordDoc = null;
                }
                if (wordApp != null)
                {
                    wordApp.Quit(ref missing, ref missing, ref missing);
                    ComObject.Release(wordApp);
                    wordApp = null;
                }
            }
            return tempValue;
        }

        /// <summary>
        /// 清除空段
        /// </summary>
        /// <param name="m_WordDoc">操作结果对象</param>
        private void ClearNullParagraph(Microsoft.Office.Interop.Word._Document m_WordDoc)
        {
            bool falg = false;
            //清除空段，调用方法
            for (int i = 1; i <= m_WordDoc.Paragraphs.Count; i++)
            {
                // A paragraph's Range.Text includes its end mark, which Trim removes, so a blank
                // paragraph compares equal to "".
                Microsoft.Office.Interop.Word.Range r = m_WordDoc.Paragraphs[i].Range;
                //清空空段

                if (r.Text.Trim() == "" || r.Text.Trim() == "\r" || r.Text.Trim() == "\a")//本段为空(注意此处："\a"指的是本段没有内容，且末尾为"\r"，而不是指换行符换行符请用vbCr表示)
                {
                    falg = true;//当删除空段之后,重新遍历,判断是否还有空段
                    object missing = System.Reflection.Missing.Value;
                    object iTrue = System.Reflection.Missing.Value;
                    //删除
                    int countBefore = m_WordDoc.Paragraphs.Count;
                    m_WordDoc.Paragraphs[i].Range.Delete(ref missing, ref iTrue);
                    // The scan restarts from paragraph 1 through recursion only when the delete
                    // actually shrank the collection. If Word keeps the paragraph (for example,
                    // the document's final mark), the loop moves on instead of recursing without
                    // end.
                    if (m_WordDoc.Paragraphs.Count < countBefore)
                    {
                        ClearNullParagraph(m_WordDoc);
                    }
                }
            }
        }

        /// <summary>
        /// 划分所有单词
        /// </summary>
        /// <param name="sent">输入文字</param>
        /// <returns>单词数组</returns>
        public List<string> GetWords(string sent)
        {
            List<string> sentList = new List<string>();

            try
            {
                int countShortWord = 0;//缩略词量
                // countShortWord is passed by ref to this conversion and to every RegReplace, so
                // it accumulates across all of them. Its final value is not returned.
                sent = StringConverter.ToDBC(sent, ref countShortWord);

                AbbrevBll bllAbbrev = new AbbrevBll();
                IQueryable<Abbrev> ListAbbrev = bllAbbrev.GetAllAbbrev();//获取所有缩略词
                foreach (Abbrev entity in ListAbbrev)
                {
                    // Replacements run in list order, each on the output of the previous one, so
                    // an earlier abbreviation can change the text that later patterns see.
                    sent = WrtteSplitter.RegReplace(sent, entity.AbbrevStr.Trim(), entity.AbbrevStrip.Trim(), ref countShortWord);//匹配
                }

                //将所有单词存到List<string>里面
                sentList = WrtteSplitter.SplitterWord(sent);
                return sentList;
            }
            catch (Exception ex)
            {
                // On any exception the method returns an empty list, because sentList is only
                // assigned once the split has succeeded.
                return sentList;
            }
        }

        /// <summary>
        /// 检验Be是否重复
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        protected int GetToBeCount(string inputStr)
        {
            ToBeBll bll = new ToBeBll();
            PunctuationBll bllPun = new PunctuationBll();

            StringBuilder sb = new StringBuilder(inputStr);
            List<ToBe> TobeList = bll.GetAllToBe().ToList<ToBe>();
            List<Punctuation> PunctuationList = bllPun.GetAllPunctuation().ToList<Punctuation>();

            int ToBeCount = 0;

            #region 将缩写转换  

            foreach (Punctuation entity in PunctuationList)
            {
                // Every dot inside a punctuation entry becomes *#* so that the sentence split
                // below does not break inside that entry. For example, an entry "a.b." becomes
                // "a*#*b*#*".
                string PunctuationConvent = entity.PunctuationContent.Replace(".", "*#*");

                sb.Replace(entity.PunctuationContent, PunctuationConvent);
            }
            #endregion

            int BeCount = 0;
            // Sentences are split on both ASCII and fullwidth terminators. sent is taken from sb
            // as it stands at this point.
            string[] sent = sb.ToString().Split(new char[] { '.', '?', '!', ';', '？', '。', '！', '；' });
            //根据元素个数循环遍历得到句子
            for (int i = 0; i < sent.Count(); i++)
            {
                //原句字符串
                string ChangeSent = sent[i];
                //单词数组
                string[] word = ChangeSent.Split(new char[] { ' ' });
                //单词
                foreach (string wordItem in word)
                {
                    string Word = wordItem;


                    // This makes one lookup per word. A non-null result means the lowercased word
                    // is itself a to-be entry, and such words are left unchanged.
                    if (bll.GetToBeByContent(Word.ToLower()) == null)
                    {
                        foreach (ToBe item in TobeList)
                        {
                            ToBe mTobe = item;
                            //将一个单词转移替换*%*
                            ReplasePublic(sb, Word, mTobe.ToBeContent);
                        }
                    }
                }
            }

            ///转成小写,匹配Tobe
            int TobeCount = 0;//含Tobe的句子数
            // This pass counts each space-separated token whose lowercase form equals a to-be
            // entry, so entries match only if they are stored in lowercase. A token with
            // punctuation attached, such as "is,", does not match.
            for (int i = 0; i < sent.Count(); i++)
            {
                int isCount = 0;
                string sentItem = sent[i];
                string[] word = sentItem.Split(new char[] { ' ' });
                foreach (string wordItem in word)
                {
                    string Word = wordItem;
                    foreach (ToBe item in TobeList)
                    {
                        ToBe mTobe = item;

                        if (Word.ToLower().Equals(mTobe.ToBeContent))
                        {
                            // Every occurrence is counted, so a sentence holding "is" twice adds 2
                            // when "is" is in the list.
                            ToBeCount++;  //别匹配收录单词总量
                            if (isCount == 0)
                            {
                                isCount++;
                                TobeCount++;
                            }
                        }
                    }
                }
            }
            return ToBeCount;
        }

        /// <summary>
        /// 人称数量统计
        /// </summary>
        /// <param name="sentList"></param>
        /// <param name="FirstPersonCount"></param>
        /// <param name="SecondPersonCount"></param>
        /// <param name="ThirdPersonCount"></param>
        protected void PersonCount(List<string> sentList, out int FirstPersonCount, out int SecondPersonCount, out int ThirdPersonCount)
        {
            PersonproBll bllpersonpro = new PersonproBll();
            List<Personpro> PersonproList = bllpersonpro.GetAllPersonpro().ToList<Personpro>();

            FirstPersonCount = 0; //第一人称
            SecondPersonCount = 0; //第二人称
            ThirdPersonCount = 0; //第三人称

            string FirstPersonPatn = "";
            string SecondPersonPatn = "";
            string ThirdPersonPatn = "";

            // The entries are gathered into one alternation per person type, and types other than
            // 1, 2 and 3 are ignored.
            foreach (Personpro p in PersonproList)
            {
                if (p.PersonproType == 1)
                {
                    FirstPersonPatn += p.PersonproContent + "|";
                }
                if (p.PersonproType == 2)
                {
                    SecondPersonPatn += p.PersonproContent + "|";
                }
                if (p.PersonproType == 3)
                {
                    ThirdPersonPatn += p.PersonproContent + "|";
                }
            }

            // Substring drops the trailing "|", so each type needs at least one entry. Example:
            // "I|me|" becomes \b(I|me)\b. Entries are inserted as regex text without escaping.
            FirstPersonPatn = "\\b(" + FirstPersonPatn.Substring(0, FirstPersonPatn.Length - 1) + ")\\b";
            SecondPersonPatn = "\\b(" + SecondPersonPatn.Substring(0, SecondPersonPatn.Length - 1) + ")\\b";
            ThirdPersonPatn = "\\b(" + ThirdPersonPatn.Substring(0, ThirdPersonPatn.Length - 1) + ")\\b";


            Regex FirstPersonRegex = new Regex(FirstPersonPatn);
            Regex SecondPersonRegex = new Regex(SecondPersonPatn);
            Regex ThirdPersonRegex = new Regex(ThirdPersonPatn);
            foreach (string item in sentList)
            {

                if (FirstPersonRegex.IsMatch(item))
                {
                    FirstPersonCount = FirstPersonCount + 1;
                }
                else if (SecondPersonRegex.IsMatch(item))
                {
                    SecondPersonCount = SecondPersonCount + 1;
                }
                else if (ThirdPersonRegex.IsMatch(item))
                {
                    ThirdPersonCount = ThirdPersonCount + 1;
                }
                else
                {
                }
            }

        }

        /// <summary>
        /// 匹配词级统计关键词
        /// </summary>
        /// <param name="inputStr"></param>
        protected List<ComClass> LevelWords(string inputStr)
        {
            #region

            string patter = getWordFoayPattern();
            int count = 0;
            CommonDao comdao = new CommonDao();
            ComClass dmclass = null;

            List<ComClass> list = new List<WriteSysUtil.AnalysisEntity.ComClass>();
            //去重
            string[] tempWordList = comdao.SplitterWord(inputStr, patter, out count);
            // Distinct makes each word count at most once per level, however often it appears in
            // the text.
            List<string> mywordLists = tempWordList.Distinct().ToList<string>();


            WordLevelBll LevelBll = new WordLevelBll();

            // All levels and the whole word dictionary are loaded into memory on every call, then
            // filtered in memory.
            List<WordLevel> AllLevel = LevelBll.GetAllWordLevel().ToList<WordLevel>();


            WordDictBll WordDicthelp = new WordDictBll();

            List<WordDict> AllWordDict = WordDicthelp.GetAllWordDict().ToList<WordDict>();

            List<WordDict> dosholeworddict = null;
            foreach (WordLevel item in AllLevel)
            {

                int myvalue = 0;

                dosholeworddict = AllWordDict.Where(p => p.WordLevelID == item.WordLevelID).ToList<WordDict>();
                // A level with no dictionary words is skipped and adds no entry, so the result can
                // be shorter than the level table.
                if (dosholeworddict.Count == 0 || dosholeworddict == null) { continue; }
                foreach (string items in mywordLists)
                {

                    // Both sides are trimmed but compared case-sensitively. Example: distinct
                    // words {"the","cat"} and a level holding "cat" and "dog" give that level a
                    // count of 1.
                    List<WordDict> str = dosholeworddict.Where(p => p.Word.ToString().Trim().Equals(items.ToString().Trim())).ToList<WordDict>();
                    if (str.Count == 0 || str == null) { continue; }
                    myvalue++;
                }
                // Each level yields one ComClass, with the level name in StandbyStringOne and the
                // matched distinct-word count in StandbyIntOne.
                dmclass = new ComClass();
                dmclass.StandbyStringOne = item.WordLevelName;
                dmclass.StandbyIntOne = myvalue;
                list.Add(dmclass);
            }
            #endregion

            return list;
        }

        /// <summary>
        /// 专有词汇统计
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        protected int GetSpeDictLib(string inputStr)
        {
            SpeDictLibBll bll = new SpeDictLibBll();
            List<WriteSysEntity.DBEntity.SpeDictWord> templist = bll.SelectAllSpeDictLib();
            string wordFoayPattern = getWordFoayPattern();

            string tempV = inputStr;
            CommonDao comdao = new CommonDao();
            int wordsLength = 0;
            //得到改文章的word数量..
            string[] tempWordList = comdao.SplitterWord(tempV, wordFoayPattern, out wordsLength);

            int SpastingScore = 0;
            //外层遍历 文章里面的单词
            foreach (string items in tempWordList)
            {
                //循环匹配字典库里面常用匹配词典库
                foreach (WriteSysEntity.DBEntity.SpeDictWord item in templist)
                {
                    //如果匹配相等则

                    if (item.SourceDict.ToLower().Trim().Equals(items.ToLower().Trim()))
                    {
                        //得分加1
                        SpastingScore++;
                    }
                }
            }
            return SpastingScore;
        }

        /// <summary>
        /// 图式统计
        /// </summary>
        /// <param name="inputStr"></param>
        /// <param name="keyWords"></param>
        /// <param name="keyCount"></param>
        protected void GetThemeShowCount(string inputStr, string keyWords, out int keyCount)
        {

            string wString = "";
            // The comma-separated keywords become one regex alternation. Example: "cat,dog"
            // becomes \b(cat|dog)\b. Spaces after commas stay inside the alternatives, keywords
            // are not escaped, and matching is case-sensitive.
            wString = keyWords.Replace(',', '|');
            wString = "(" + wString + ")";

            keyCount = 0;
            string pattern = "\\b" + wString + "\\b";
            Regex reg = new Regex(pattern);
            // Matches counts non-overlapping matches from the start of the string, and keyCount
            // ends equal to that count.
            MatchCollection cauto1 = reg.Matches(inputStr, 0);
            int regCount = cauto1.Count;
            if (regCount > 0)
            {
                keyCount = keyCount + regCount;
            }
        }

        /// <summary>
        /// 匹配模糊词汇
        /// </summary>
        /// <param name="inputStr"></param>
        /// <param name="VagueCount"></param>
        protected void GetVagueCount(string inputStr, out int VagueCount)
        {
            VagueCount = 0;
            int Count = 0;
            VagueBll bll = new VagueBll();
            List<Vague> lst = bll.GetAllVague().ToList<Vague>();
            foreach (Vague item in lst)
            {
                // Each entry is matched as its own regex and the counts are summed, so a span
                // matched by two entries counts twice.
                GetVANWordsCount(inputStr, item.vagueContent.Trim(), out Count);
                VagueCount = VagueCount + Count;
            }
        }

        /// <summary>
        /// 匹配抽象词汇
        /// </summary>
        /// <param name="inputStr"></param>
        /// <param name="AbstractCount"></param>
        protected void GetAbstract(string inputStr, out int AbstractCount)
        {
            AbstractCount = 0;
            int Count = 0;
            AbstBll bll = new AbstBll();
            List<WriteSysEntity.DB.Abst> lst = bll.GetAllAbst().ToList<WriteSysEntity.DB.Abst>();
            foreach (WriteSysEntity.DB.Abst item in lst)
            {
                // Works like GetVagueCount, but sums matches over the abstract-word list.
                GetVANWordsCount(inputStr, item.abstContent.Trim(), out Count);
                AbstractCount = AbstractCount + Count;
            }
        }

        /// <summary>
        /// 匹配贬义词汇
        /// </summary>
        /// <param name="inputStr"></param>
        /// <param name="NegativeCount"></param>
        protected void GetNegativeCount(string inputStr, out int NegativeCount)
        {
            NegativeCount = 0;
            int Count = 0;
            NegBll bll = new NegBll();
            List<Neg> lst = bll.GetAllNeg().ToList<Neg>();
            foreach (Neg item in lst)
            {
                // Works like GetVagueCount, but sums matches over the negative-word list.
                GetVANWordsCount(inputStr, item.negContent.ToString().Trim(), out Count);
                NegativeCount = NegativeCount + Count;
            }
        }

        /// <summary>
        /// 匹配正则
        /// </summary>
        /// <param name="inputStr"></param>
        /// <param name="items"></param>
        /// <param name="Count"></param>
        protected void GetVANWordsCount(string inputStr, string items, out int Count)
        {
            // items is inserted without escaping, so characters such as '.' or '(' act as regex
            // syntax. The \b anchors require word boundaries, so "is" matches in "it is" but not
            // in "this".
            string pattern2 = "\\b" + items + "\\b";
            Regex reg = new Regex(pattern2);
            MatchCollection cauto = reg.Matches(inputStr, 0);
            Count = cauto.Count;

        }

        /// <summary>
        /// 独自的词汇匹配
        /// </summary>
        /// <param name="StuContent"></param>
        /// <returns></returns>
        protected string GetRemoveLast(string[] StuContent)
        {
            string Remove = "";

            TokenConvertWordBll bll = new TokenConvertWordBll();
            IQueryable<TokenConvertWord> ListdbWord = bll.GetAllTokenConvertWord();

            // Keeps the conversion rows whose WordStr appears in the input. Each row is projected
            // to its source word (TokenSrcWord.WordStr) and its converted form.
            IQueryable<WordInfo> tempWord = ListdbWord.Where(myWord => StuContent.Contains(myWord.WordStr)).Select(myWord => new WordInfo() { wordId = myWord.TokenConvertWordId, wordStr = myWord.TokenSrcWord.WordStr, wordConvertStr = myWord.WordStr });
            // Grouped in memory: LINQ to Entities cannot construct DistinctWord<T> from an argument.
            IEnumerable<DistinctWord<string>> tempWord1 = tempWord.AsEnumerable().GroupBy(myWord => myWord.wordStr).Select(g => new DistinctWord<string>(g.Key));
            List<string> tempWordList = tempWord.Select(p => p.wordConvertStr).ToList();
            // Input words that are not among the matched converted forms become entries with
            // wordId 0 whose source and converted text are the word itself.
            IEnumerable<WordInfo> tb_RandomWord = StuContent.Where(myWord => !tempWordList.Contains(myWord)).Select(myWord => new WordInfo() { wordId = 0, wordStr = myWord, wordConvertStr = myWord });
            IEnumerable<DistinctWord<string>> tb_RandomWord1 = tb_RandomWord.GroupBy(myWord => myWord.wordStr).Select(g => new DistinctWord<string>(g.Key));
            // notFoundCount is the number of distinct source words among the matches plus the
            // number of distinct unmatched input words. Example: for ["went","go","cat","cat"]
            // where "went" converts from "go", the matched groups are {go} = 1 and the unmatched
            // words are {go, cat} = 2, giving 3.
            int notFoundCount = tempWord1.Count() + tb_RandomWord1.Count();
            // notFoundCount * 100 is an integer product, and multiplying the length by 1.0 makes
            // the division floating-point. So 3 words out of 4 give 75. An empty array gives
            // 0/0.0, which is NaN.
            double totalScore = notFoundCount * 100 / (StuContent.Length * 1.0);
            // Rounded to two decimals. The returned string is this number alone, without a percent
            // sign.
            string ts = Math.Round(totalScore, 2).ToString();
            Remove = notFoundCount + "," + ts + "%";

            return ts;
        }

        /// <summary>
        /// 转全角
        /// </summary>
        /// <param name="input">任意字符串</param>
        /// <returns>全角字符串</returns>
        /// <remarks>
        /// 全角空格为12288，半角空格为32
        /// 其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
        /// </remarks>
        public static string ToSBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // An ASCII space (32) becomes the ideographic space (12288).
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                    continue;
                }
                // Every other character below 127 is shifted by 65248, so 'A' (65) becomes 65313.
                // Characters from 127 upward are left unchanged.
                if (c[i] < 127) c[i] = (char)(c[i] + 65248);
            }
            return new string(c);
        } 
        /// <summary>
        /// 替换所有
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="wrodcontent"></param>
        /// <param name="wrodContent"></param>
        protected void ReplasePublic(StringBuilder sb, string wrodcontent, string wrodContent)
        {
            // Only words that contain the to-be text without being equal to it are rewritten.
            if (wrodcontent.Contains(wrodContent))
            {
                if (!wrodcontent.Equals(wrodContent))
                {
                    // Example: for word "this" and content "is", IndexOf gives 2 and the insert at
                    // 3 yields "thi*%*s". sb.Replace then changes every occurrence of "this" in
                    // sb, including occurrences inside longer words.
                    int location = wrodcontent.IndexOf(wrodContent);
                    string changeItem = wrodcontent.Insert(location + 1, "*%*");
                    sb.Replace(wrodcontent, changeItem);
                }
            }
        }

        /// <summary>
        /// 将一般完整的文章拆分成句子.
        /// 用正则表达式获取以.;?!为结尾
        /// </summary>
        /// <param name="aContent">一篇文章</param>
        /// <returns>字符串数组句子</returns>
        protected string[] getSent(string aContent)
        {
            // The split drops the terminators themselves, and text ending with a terminator yields
            // a trailing empty element. Example: "Hi. Bye." gives "Hi", " Bye" and "".
            string pattern = @"[\.。;；?？!！]";
            Regex reg = new Regex(pattern);
            string[] temp = reg.Split(aContent);
            return temp;
        }

        /// <summary>
        /// 匹配形式三
        /// </summary>
        /// <returns>string</returns>
        protected string getWordFoayPattern()
        {
            string pattern = string.Empty;
            // There are three alternatives: a single CJK ideograph, a run of letters (ASCII,
            // Latin-extended, fullwidth and halfwidth ranges) that may include underscore,
            // apostrophe and hyphen, or a run of digits. So "don't" and "well-known" stay one word
            // each, while Chinese text splits into single characters.
            pattern = "([\\u4e00-\\u9fff\\uf900-\\ufaff])|([a-zA-Z\\u00a1-\\u0217\\uFF21-\\uFF3A\\uFF41-\\uFF5A\\uFF66-\\uFFDC_\\x27\\x2D]+)|([0-9\\uFF10-\\uFF19-\\.]+)";

            return pattern;
        }

        /// <summary>
        /// All outputs are zeroed first, so an exception caught inside leaves every output not yet
        /// assigned at 0. SpellErrorCount and GrammarErrorCount are never set to anything but 0.
        /// </summary>
        protected void GetWordStatisticsExEx(string inputStr, string keyWords, int StaOrEndLength, int ContextLength,
                     out int aSentCount, out double aSentAvgLength, out int aWordsCount, out double aWordAvgLength,
                   out int SpellErrorCount, out int GrammarErrorCount,
                   out int startKeyCount, out int staWordsCount, out int endKeyCount, out int EndWordsCount, out int centerKeyCount, out int CenWordsCount,
                   out double fish, out double fishkin,
                   out int paragraphsCount, out double aParaLength, out int paragErrorCount)
        {
            #region 声明
            //声明参数
            aSentCount = 0;     //整篇文章转的句子数量
            aSentAvgLength = 0; //平均单词量
            aWordsCount = 0;    //单词数量
            aWordAvgLength = 0; //单词平均长度

            SpellErrorCount = 0;    //拼写错误量
            GrammarErrorCount = 0;  //语法错误量

            fish = 0;
            fishkin = 0;

            //标识词计算          
            staWordsCount = 0;          //完整起始段的有效词量
            startKeyCount = 0;          //起始段中标识词的数量
            endKeyCount = 0;            //结尾段中标识词的数量
            centerKeyCount = 0;         //中间段中标识词的数量
            int tempKeyCount = 0;

            CenWordsCount = 0;//中间有效词
            EndWordsCount = 0;//结尾有效词

            paragraphsCount = 0;//段落数
            aParaLength = 0;//各段落平均句子量
            paragErrorCount = 0;//段落错误数
            #endregion

            NLPHelp.EnHelp enHelp = new EnHelp();

            #region 方法

            try
            {
                #region 按句子统计
                try
                {
                    ///段落统计
                    string[] contens = inputStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);//按段落划分

                    SpellErrorCount = 0;    //拼写检查量
                    GrammarErrorCount = 0;  //  语法检查量
                    // Paragraphs are the non-empty CRLF-separated chunks. Input with no non-empty
                    // chunk makes contens[0] throw, and the catch then leaves all outputs at 0.
                    paragraphsCount = contens.Count();
                    staWordsCount = GetWords(contens[0]).Count;

                    CenWordsCount = 0;
                    EndWordsCount = 0;
                    paragErrorCount = 0;
                    // i is 1-based so it can be compared with 1 and paragraphsCount to find the
                    // first and last paragraphs. k is the matching 0-based array index.
                    for (int i = 1; i <= paragraphsCount; i++)
                    {
                        ///是否达到标识词的设置数                 
                        int k = i - 1;
                        string item = contens[k];
                        int wordsCount = GetWords(contens[k]).Count;

                        if (i == 1)
                        {
                            #region 起始段标识词
                            ///是否达到标识词的设置数             
                            GetThemeShowCount(item, keyWords, out tempKeyCount);
                            startKeyCount = startKeyCount + tempKeyCount;
                            #endregion                            
                        }
                        // A single paragraph is both first and last. Its keyword count goes into
                        // both startKeyCount and endKeyCount, its words go to EndWordsCount, and
                        // the middle totals stay 0.
                        if (i == paragraphsCount)
                        {
                            #region 结尾段标识词
                            ///是否达到标识词的设置数 
                            GetThemeShowCount(item, keyWords, out tempKeyCount);

                            EndWordsCount = GetWords(contens[k]).Count;
                            endKeyCount = endKeyCount + tempKeyCount;
                            #endregion
                        }

                        #region 中间段的中标识词的数量
                        if (i != 1 && i != paragraphsCount)
                        {                         ///是否达到标识词的设置数    
                            GetThemeShowCount(item, keyWords, out tempKeyCount);
                            centerKeyCount = centerKeyCount + tempKeyCount;
                            CenWordsCount = CenWordsCount + GetWords(contens[k]).Count;
                        }
                        #endregion

                        #region 段落分析
                        // Example: with StaOrEndLength 50, ContextLength 80 and paragraphs of 30,
                        // 100 and 60 words, only the first paragraph is short, so paragErrorCount
                        // is 1. A single 30-word paragraph counts 2.
                        if (i == 1 || i == paragraphsCount)
                        {
                            if (i == 1)//起始段
                            {
                                if (wordsCount > 0)
                                {
                                    if (wordsCount < StaOrEndLength)
                                    { paragErrorCount = paragErrorCount + 1; }
                                }
                            }
                            if (i == paragraphsCount)
                            {
                                if (wordsCount > 0)
                                {
                                    if (wordsCount < StaOrEndLength) { paragErrorCount = paragErrorCount + 1; }
                                }
                            }
                        }
                        else//中间段
                        {
                            if (wordsCount > 0)
                            {
                                if (wordsCount < ContextLength)
                                {
                                    paragErrorCount = paragErrorCount + 1;
                                }
                            }
                        }
                        #endregion
                    }

                    #region 统计字数,单词平均长度
                    try
                    {
                        // The word count comes from the whole input, not from the per-paragraph
                        // totals, and GetWords reloads the abbreviation list again.
                        List<string> sentList = GetWords(inputStr);
                        aWordsCount = sentList.Count;
                        #region 初始参数

                        // The sentence count comes from the NLPHelp splitter, not from getSent.
                        aSentCount = enHelp.btnSplit_Click(inputStr).Count;
                        // The averages keep their fractions, e.g. 7 sentences over 2 paragraphs
                        // gives 3.5. A zero sentence or word count gives an infinite or NaN
                        // average; GetSourceEx stops at a zero word count.
                        aParaLength = (double)aSentCount / paragraphsCount;
                        aSentAvgLength = (double)aWordsCount / aSentCount;
                        #endregion

                        #region 统计字数,单词平均长度
                        // wordsSum totals the characters of all words, so aWordAvgLength is
                        // characters per word. For example, 3 words of 10 characters in total give
                        // about 3.33.
                        int wordsSum = 0;
                        foreach (string item in sentList)
                        {
                            wordsSum += item.Length;
                        }
                        aWordAvgLength = (double)wordsSum / aWordsCount;
                        #endregion

                        #region 计算分数
                        // fish and fishkin become 1 only when every step above succeeded;
                        // otherwise they stay at 0.
                        fish = 1;
                        fishkin = 1;
                        #endregion

                    }
                    catch (Exception ex)
                    {

                    }
                    #endregion
                }
                catch (Exception ex)
                {

                }
                #endregion

            }
            finally
            {

            }
            #endregion
        }

        #endregion

        #region 属性

        /// <summary>
        /// 字频点击分数算法
        /// </summary>
        double aCharacterSource = 0d;

        /// <summary>
        /// Each PingGai instance creates its own BLL object when it is constructed.
        /// </summary>
        private EtmGdlineBll egLineDao = new EtmGdlineBll();

        /// <summary>
        /// Static, so one value is shared by all PingGai instances.
        /// </summary>
        private static int Ratio = 4;
        #endregion
    }
}
