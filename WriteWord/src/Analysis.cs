/*
 * Analyses an English student composition in two ways. One way loads the text into a hidden Word
 * instance and reads its paragraphs, sentences, words and proofreading errors. The other tokenises
 * it through GetWords and matches the tokens against WordLists arrays or against tables loaded
 * through the WriteSysBll classes. Each Word-based method follows the same order: create the
 * application, add a scratch document, insert the text, read what it needs, then close and quit in
 * finally. AutoEx chains several steps, filling one AnalysisResult with Word counts and
 * per-paragraph keyword coverage, then passing it through GetAdvancedWord and GetFamousCount. Most
 * methods catch exceptions and return null, an empty value or a partly filled result rather than
 * throwing.
 */
using Microsoft.Office.Interop.Word;
using NLPHelp;
using SpellCheck;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using WriteConvert;
using WriteSysEntity.DB;
using WriteSysUtil.AnalysisEntity;
using WriteSysUtil;
using WriteSysEntity.DBEntity;

namespace WriteWord
{
    /// <summary>
    /// Drives a hidden Word instance to analyse a composition. Each Word-based method creates its
    /// own Word application and document and quits them in its finally block. The shared _mWordApp
    /// and _mWordDoc fields are overwritten on every call, so one instance should run only one call
    /// at a time.
    /// </summary>
    public class Analysis
    {
        #region 属性
        /// <summary>
        /// 文档      
        /// </summary>
        private Microsoft.Office.Interop.Word.Application _mWordApp = null;
        /// <summary>
        /// Set to null again at the end of every method that uses it, so a later call always starts
        /// with a fresh document.
        /// </summary>
        private Microsoft.Office.Interop.Word._Document _mWordDoc = null;
        /// <summary>   
        /// 默认值占位     
        /// </summary>    
        private object _oMissing = System.Reflection.Missing.Value;
        /// <summary>
        /// Passed to Close so Word discards the scratch document without showing a save prompt.
        /// </summary>
        private object _saveChanges = false;
        #endregion
        #region 无参数构造方法
        /// <summary>
        /// 无参数构造方法 
        /// </summary>
        public Analysis()
        {
        }

        #endregion
        #region 作文分析方法

        /// <summary>
        /// 自动作文批改
        /// </summary>
        /// <param name="sent">学生作文</param>
        public AnalysisResult AutoEx(string sent, int paraCount, List<SectionResult> mySectionResultList)
        {
            // paraCount is how many leading paragraphs get the keyword check. mySectionResultList
            // must hold an entry whose sectionNum equals each checked paragraph number, counting
            // from 1. Every later step writes into this one object, so each field holds whatever
            // was set before any failure.
            AnalysisResult myAnalysisResult = new AnalysisResult();

            //全角转换半角操作
            int ToDBCCount = 0;
            // Converts full-width characters to half-width before Word sees the text. The number
            // of conversions comes back through the ref count and is reported.
            sent = WriteConvert.StringConverter.ToDBC(sent, ref ToDBCCount);
            myAnalysisResult.ToDBCCount = ToDBCCount;

            Microsoft.Office.Interop.Word.Application wordapp = null;
            Microsoft.Office.Interop.Word._Document wordDoc = null;

            object missing = System.Reflection.Missing.Value;
            object saveChanges = false;

            object isVisible = missing;
            object templatePath = missing;

            try
            {

                // Every call starts a separate Word process. The finally block must always close
                // the document and quit, or the process stays alive.
                wordapp = new Microsoft.Office.Interop.Word.Application();
                object myNoneValue = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                wordapp.Visible = false;
                wordapp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                // Moves the window far off screen so it never flashes, even when Word makes it
                // visible briefly.
                wordapp.Top = -3000;
                // With every argument missing, Documents.Add creates a blank document from the
                // default template, so after the insert below the composition is its only content.
                wordDoc = wordapp.Documents.Add(ref missing, ref missing, ref missing, ref missing);


                // Trimming first stops leading or trailing blank lines from becoming extra empty
                // paragraphs.
                wordDoc.Content.InsertBefore(sent.Trim());         

                wordDoc.Activate();
                // Resetting both flags to false makes Word proofread again, so the error counts
                // read below reflect the inserted text.
                wordDoc.SpellingChecked = false;
                wordDoc.GrammarChecked = false;

                // Gets one reference section per non-blank paragraph that passes the keyword
                // lookup, in paragraph order. Blank paragraphs add nothing, so list positions need
                // not match paragraph numbers. For example, with paragraphs 1 and 3 filled and 2
                // blank, the list has two entries and the second is section 3.
                List<SectionResult> resultList = new List<SectionResult>();

                // Read before any blank paragraphs are removed, so an empty line between
                // paragraphs is counted too. Empty text still gives 1, because a Word document
                // always holds at least one paragraph mark.
                myAnalysisResult.ParagraphCount = wordDoc.Content.Paragraphs.Count;//段落数
                myAnalysisResult.GrammarErrorCount = wordDoc.Content.GrammaticalErrors.Count;
                myAnalysisResult.SpellErrorCount = wordDoc.Content.SpellingErrors.Count;


                // Clamps the requested count to what Word found, so Paragraphs[i] (1-based) never
                // goes past the last paragraph.
                if (wordDoc.Content.Paragraphs.Count < paraCount)
                {
                    // For example, a request for 5 paragraphs against a 3-paragraph document
                    // checks only paragraphs 1 to 3. A paraCount of 0 or less skips the loop
                    // entirely.
                    paraCount = wordDoc.Content.Paragraphs.Count;
                }
                for (int i = 1; i <= paraCount; i++)
                {
                    // A paragraph's Range.Text ends with its paragraph mark. Trim removes that
                    // mark together with spaces, so a paragraph of only spaces counts as blank.
                    string tempText = wordDoc.Paragraphs[i].Range.Text;
                    // Blank paragraphs add to textNullCount and skip the keyword check.
                    if (tempText.Trim() == "")
                    {
                        myAnalysisResult.textNullCount += 1;
                        continue; //不检测文本为空的段落
                    }
                    //检测关键词
                    SectionResult mySectionResult = mySectionResultList.Where(p => p.sectionNum == i).First();
                    // Looks up the reference section for paragraph i. If no section has that
                    // number, First throws and the catch below leaves the result partly filled.
                    // Keywords are comma-separated and empty entries are dropped.
                    string[] strs = mySectionResult.keyWords.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    //组装成返回对象
                    SectionResult resultResult = new SectionResult();
                    // resultResult exists only to count. sectionKeyCount is the number of
                    // non-empty keyword entries, and sectionContainCount below is how many of them
                    // occur in the paragraph.
                    resultResult.sectionKeyCount = strs.Count();
                    foreach (string myStr in strs)
                    {
                        //查找索引
                        int findIndex = tempText.IndexOf(myStr);
                        if (findIndex == -1)
                        {
                            continue;//继续查找
                        }
                        else
                        {
                            resultResult.sectionContainCount += 1;
                        }
                    }
                    // The reference section itself is returned, not the counting object. Next,
                    // sectionKeyCount / 4 uses integer division. With 7 keywords the limit is 1,
                    // so a paragraph needs at least 2 hits. With 3 keywords the limit is 0, so 1
                    // hit is enough. Paragraphs at or below the limit also add to textNullCount.
                    resultList.Add(mySectionResult); //原有的参考匹配度关键词信息
                    //是否包含超过四分之一？
                    if (resultResult.sectionContainCount <= double.Parse((resultResult.sectionKeyCount / 4).ToString()))
                    {
                        //这个表示不符合要求
                        myAnalysisResult.textNullCount += 1;
                        continue;
                    }
                }
                // Assigned only after the loop ends. An exception inside the loop therefore leaves
                // SectionResultList unset even though earlier paragraphs were checked.
                myAnalysisResult.SectionResultList = resultList;

                // Word's Words collection also counts punctuation marks and paragraph marks as
                // words.
                myAnalysisResult.Words = wordDoc.Content.Words.Count;

                //单词(存储单词的集合）
                List<string> words = new List<string>();
                // The COM Words collection enumerates as plain objects, so each item is cast to
                // Range to read its text.
                foreach (object item in wordDoc.Content.Words)
                {
                    Microsoft.Office.Interop.Word.Range word = (Microsoft.Office.Interop.Word.Range)item;
                    words.Add(word.Text);
                }
                //高级词汇统计
                myAnalysisResult = this.GetAdvancedWord(words, myAnalysisResult);


                //句子
                List<string> sents = new List<string>();
                // Word's own sentence split decides the boundaries, and each Range text is kept as
                // Word returns it.
                foreach (object itemSents in wordDoc.Content.Sentences)
                {
                    Microsoft.Office.Interop.Word.Range word = (Microsoft.Office.Interop.Word.Range)itemSents;
                    sents.Add(word.Text);
                }
                //独创脚本
                myAnalysisResult = this.GetFamousCount(sents, myAnalysisResult);
            }
            catch (Exception err)
            {
            }
            finally
            {
                // The document is closed with saveChanges false before Word quits, so no save
                // prompt blocks the quit for the scratch document. Each COM object is then passed
                // to ComObject.Release and its local set to null.
                wordDoc.Close(ref saveChanges, ref missing, ref missing);
                ComObject.Release(wordDoc);
                wordDoc = null;
                wordapp.Quit(ref missing, ref missing, ref missing);
                ComObject.Release(wordapp);
                wordapp = null;
            }
            // Because the catch swallows every error, the caller may receive a result with only
            // the steps before the failure filled in.
            return myAnalysisResult;
        }

        /// <summary>
        /// 返回传入文本中的所有单词
        /// </summary>
        /// <param name="sent"></param>
        /// <returns></returns>
        public List<string> GetWords(string sent)
        {
            // Tokenises text without Word in three steps: full-width to half-width conversion, one
            // RegReplace pass for each stored abbreviation row, then WrtteSplitter.SplitterWord.
            // Most other token-based methods in this class start from this list.
            List<string> words = new List<string>();
            try
            {

                int ToDBCCount = 0;
                // The conversion count is not reported by this method, unlike in AutoEx.
                sent = WriteConvert.StringConverter.ToDBC(sent, ref ToDBCCount);
                WriteSysBll.WriteDocument.AbbrevBll myAbbrevBll = new WriteSysBll.WriteDocument.AbbrevBll();
                IQueryable<Abbrev> myAbbrev = myAbbrevBll.GetAllAbbrev();

                // Rows are applied one after another in the order the query returns them, so a
                // later row works on text already changed by earlier rows.
                foreach (Abbrev item in myAbbrev)
                {
                    // The same counter variable receives the replacement count. Its value is not
                    // used afterwards.
                    sent = WriteSysUtil.WrtteSplitter.RegReplace(sent, item.AbbrevStr.Trim(), item.AbbrevStrip.Trim(), ref ToDBCCount);
                }
                // The split runs on the text after all the abbreviation replacements, not on the
                // caller's original string.
                words = WriteSysUtil.WrtteSplitter.SplitterWord(sent);
                return words;
            }
            catch (Exception eee)
            {
                // Any failure, including one while loading abbreviation rows, ends here. The
                // method then returns the list as it stood, which is empty unless SplitterWord had
                // already returned.
                return words;
            }
        }

        /// <summary>
        /// 代词
        /// </summary>
        /// <param name="strContent">学生作文</param>
        /// <returns>代词集合</returns>
        public List<string> Dempro(string strContent)
        {
            // Keeps each token whose lower-cased form is in WordLists.DemproArray, in text order
            // and original casing. Repeats are kept, so a matching token that occurs three times
            // gives three entries. Only the token is lower-cased, so list entries must be lower
            // case to match.
            List<string> result = new List<string>();
            try
            {
                List<string> fenciWithContent = GetWords(strContent);//得到作文中的单词
                foreach (string zhongDuan in fenciWithContent)
                {
                    bool conResult = WordLists.DemproArray.Contains(zhongDuan.ToLower());
                    if (conResult)
                    {
                        result.Add(zhongDuan);
                    }
                }
            }
            catch (Exception es)//错误处理
            {
                // Null signals an exception in the filtering loop. GetWords itself catches its own
                // failures and returns a list.
                result = null;
            }
            return result;
        }

        /// <summary>
        /// 第三人称
        /// </summary>
        /// <param name="ExerContent">学生作文</param>
        /// <returns>第三人称集合</returns>
        public List<string> Thirdperson(string ExerContent)
        {
            // Same filter as Dempro, but against WordLists.ThirdpersonArray. Matches keep text
            // order, original casing and repeats.
            List<string> result = new List<string>();
            try
            {
                List<string> fenciWithContent = GetWords(ExerContent);
                foreach (string zhongDuan in fenciWithContent)
                {
                    bool conResult = WordLists.ThirdpersonArray.Contains(zhongDuan.ToLower());
                    if (conResult)
                    {
                        result.Add(zhongDuan);
                    }
                }
            }
            catch (Exception es)//错误处理
            {
                // Null here, unlike the empty list that GetWords returns on its own failures.
                result = null;
            }
            return result;
        }

        /// <summary>
        /// 关联词
        /// </summary>
        /// <param name="ExerContent">学生作文</param>
        /// <returns>关联词集合</returns>
        public List<string> Relative(string ExerContent)
        {
            // Same filter as Dempro, but against WordLists.RelativeArray. Each matching token is
            // returned once per occurrence.
            List<string> result = new List<string>();
            try
            {
                List<string> fenciWithContent = GetWords(ExerContent);
                foreach (string zhongDuan in fenciWithContent)
                {
                    bool conResult = WordLists.RelativeArray.Contains(zhongDuan.ToLower());
                    if (conResult)
                    {
                        result.Add(zhongDuan);
                    }
                }
            }
            catch (Exception es)//错误处理
            {
                // Null only on an exception in the loop, as in Dempro and Thirdperson.
                result = null;
            }
            return result;
        }

        /// <summary>
        /// 并列连接词
        /// </summary>
        /// <param name="ExerContent">学生作文</param>
        /// <returns>并列连接词集合</returns>
        public List<string> Coordinator(string ExerContent)
        {
            List<string> result = new List<string>();
            // The conjunction table is read outside the try, so a failure while loading it
            // propagates to the caller instead of returning null.
            WriteSysBll.WriteDict.WordConjunctionBll myWordConjunctionBll = new WriteSysBll.WriteDict.WordConjunctionBll();
            IQueryable<WordConjunction> myWordConjunctions = myWordConjunctionBll.GetAllWordConjunction();
            List<string> lisCon = null;
            // Distinct ensures each conjunction is reported once even if several rows store the
            // same word.
            lisCon = myWordConjunctions.Select(op => op.ConjunctionWord).Distinct().ToList<string>();
            try
            {

                string mySearchStr = string.Empty;//要查找的内容
                foreach (string item in lisCon)
                {
                    //匹配
                    Regex myRex = new Regex(@"\b\s*(" + item + @")\s*\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    //匹配
                    MatchCollection mc = myRex.Matches(ExerContent);
                    // One entry per conjunction, including those never found. For example, "and"
                    // found three times gives "3-and" and an absent word gives "0-but", in the
                    // order of the distinct list.
                    result.Add(string.Format("{0}-{1}", mc.Count.ToString(), item));
                }
                return result;
            }
            catch (Exception er)
            {
                // A pattern that fails to build or match ends here, and every count gathered so
                // far is dropped.
                result = null;
                return result;
            }
        }

        /// <summary>
        /// 从属连接词
        /// </summary>
        /// <param name="ExerContent">学生作文</param>
        /// <returns>从属连接词集合</returns>
        public List<string> SignIndex(string ExerContent)
        {


            // Returns the stored subordinating phrases that match at least once, in the order the
            // query returns them. Each phrase appears once however many times it matches.
            List<string> result = new List<string>();
            try
            {
                WriteSysBll.WriteDocument.IndeproBll myIndeproBll = new WriteSysBll.WriteDocument.IndeproBll();
                IQueryable<Indepro> myIndepros = myIndeproBll.GetAllIndepro();
                int count = 0;
                foreach (Indepro item in myIndepros)
                {
                    // As in Coordinator, the stored text becomes part of the pattern unchanged and
                    // is matched case-insensitively between word boundaries.
                    Regex myRex = new Regex(@"\b\s*(" + item.IndeproContent + @")\s*\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection mc = myRex.Matches(ExerContent);
                    if (mc.Count > 0)
                    {
                        result.Add(item.IndeproContent);
                    }
                    count += mc.Count;
                }
                return result;
            }
            catch (Exception er)
            {
                // On failure the phrases found before the error are still returned, not null.
                return result;
            }
        }

        /// <summary>
        /// 专有名词
        /// </summary>
        /// <param name="stringCount">学生作文</param>
        /// <returns>专有名词集合</returns>
        public List<string> CountVerSpeDic(string stringCount)
        {
            // Returns each token that equals a stored special-dictionary word, ignoring case. No
            // try block here, so database or null-value errors reach the caller.
            List<string> result = new List<string>();

            WriteSysBll.WriteDocument.SpeDictLibBll mySpeDictLibBll = new WriteSysBll.WriteDocument.SpeDictLibBll();
            IQueryable<SpeDictLib> mySpeDictLibs = mySpeDictLibBll.GetAllSpeDictLib();
            //转换对象
            List<SpeDictWord> ss = (from obj in mySpeDictLibs
                          select new SpeDictWord()
                          {
                              // ToList reads the table once into SpeDictWord objects, and the
                              // nested loop below then works only in memory.
                              SpeDictLibId = obj.SpeDictLibId,
                              SourceDict = obj.SourceDict
                          }).ToList();
            List<string> fenciWithContent = GetWords(stringCount);
            foreach (string zhong in fenciWithContent)
            {
                foreach (SpeDictWord item in ss)
                {
                    // No break after a match, so a token that matches two rows with the same
                    // SourceDict is added twice.
                    if (zhong.ToLower().Equals(item.SourceDict.ToLower()))
                    {
                        result.Add(zhong);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Ing结尾单词
        /// </summary>
        /// <param name="ExerContent">学生作文</param>
        /// <returns>Ing 结尾单词集合</returns>
        public List<string> Ing(string ExerContent)
        {
            // Collects tokens ending in "ing" unless they are listed in WordLists.notIng. Repeats
            // and original casing are kept, and any exception returns null.
            List<string> result = new List<string>();
            try
            {
                List<string> fenciWithContent = GetWords(ExerContent);
                foreach (string zhongDuan in fenciWithContent)
                {
                    // The exclusion test is exact and case-sensitive, and it runs before the
                    // suffix test. An excluded word is therefore skipped only in the casing stored
                    // in notIng.
                    bool conResult = WordLists.notIng.Contains(zhongDuan);
                    if (conResult)
                    {
                        continue;
                    }
                    else if (zhongDuan.EndsWith("ing"))
                    {
                        result.Add(zhongDuan);
                    }
                }
            }
            catch (Exception es)
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// be动词
        /// </summary>
        /// <param name="stringCount">学生作文</param>
        /// <returns>be动词集合</returns>

        public List<string> CountVerToBe(string stringCount)
        {
            // Returns each token whose lower-cased form equals a stored to-be entry, one entry per
            // occurrence. No try block, so lookup errors propagate.
            List<string> result = new List<string>();
            WriteSysBll.WriteDocument.ToBeBll myToBeBll = new WriteSysBll.WriteDocument.ToBeBll();
            IQueryable<ToBe> myToBes = myToBeBll.GetAllToBe();
            List<string> fenciWithContent = GetWords(stringCount);

            foreach (string zhong in fenciWithContent)
            {
                // myToBes is an IQueryable enumerated again for every token. If it is
                // database-backed, each token runs the query once more.
                foreach (ToBe item in myToBes)
                {
                    // Only the token is lower-cased, so stored entries must be lower case to
                    // match. The break adds a token at most once even if several rows hold the
                    // same entry.
                    if (zhong.ToLower().Equals(item.ToBeContent))
                    {
                        result.Add(zhong);
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 文本结构
        /// </summary>
        /// <param name="inputString">学生作文</param>
        /// <param name="paraList">paragraphList集合</param>
        /// <returns>文本结构与段落统计</returns>
        public List<WriteSysUtil.AnalysisEntity.ComClass> GetOrganizationInfo(string inputString, out List<WriteSysUtil.AnalysisEntity.ComClass> paraList)
        {
            // Builds two parallel lists over the non-blank paragraphs. The returned list holds
            // each paragraph's number, first sentence and last sentence. paraList holds the same
            // number paired with its Word word count.
            int sentsCount = 0;
            List<WriteSysUtil.AnalysisEntity.ComClass> resultList = new List<WriteSysUtil.AnalysisEntity.ComClass>();
            paraList = new List<WriteSysUtil.AnalysisEntity.ComClass>();
            WriteSysUtil.AnalysisEntity.ComClass myComClass = null;
            try
            {
                // 初始化组件

                _mWordApp = new Microsoft.Office.Interop.Word.Application();
                object myNoneValue = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                _mWordApp.Visible = false;
                _mWordApp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                _mWordApp.Top = -3000;
                _mWordDoc = _mWordApp.Documents.Add(ref _oMissing, ref _oMissing, ref _oMissing, ref _oMissing);

                //插入主体内容
                _mWordDoc.Words.First.InsertBefore(inputString);

                //删除空白段落
                ClearNullParagraph(_mWordDoc);

                // 单个段落操作

                int parasCount = _mWordDoc.Content.Paragraphs.Count;//判断有多少个段落
                string topicSent = "";
                string endSent = "";
                int wordCountTmp = 0;

                for (int item = 1; item <= parasCount; item++)
                {
                    // Word counts include punctuation and the paragraph mark.
                    int wordCount = _mWordDoc.Paragraphs[item].Range.Words.Count; // 获取段落的单词个数

                    //判断是否为空
                    if (_mWordDoc.Paragraphs[item].Range.Text.Trim() == "")
                    {
                        continue;
                    }
                    wordCountTmp++; // 统计段落个数

                    sentsCount = _mWordDoc.Paragraphs[item].Range.Sentences.Count; // 获取每段的句子个数

                    // 只有一句话的时候
                    if (sentsCount == 1)
                    {
                        // A one-sentence paragraph reports that sentence as both its first and
                        // last sentence.
                        topicSent = endSent = _mWordDoc.Paragraphs[item].Range.Sentences[1].Text;
                    }
                    else
                    {
                        topicSent = _mWordDoc.Paragraphs[item].Range.Sentences[1].Text;
                        endSent = _mWordDoc.Paragraphs[item].Range.Sentences[sentsCount].Text;
                    }

                    myComClass = new WriteSysUtil.AnalysisEntity.ComClass();
                    // The number is stored as text, and it is the paragraph's index after blank
                    // removal.
                    myComClass.StandbyStringOne = item.ToString();//段落标记
                    myComClass.StandbyStringTwo = topicSent;//段落首句子
                    myComClass.StandbyStringdthree = endSent;//段落尾句子
                    resultList.Add(myComClass);

                    // Each paraList entry carries the same paragraph number as the matching entry
                    // in the returned list, so callers can pair them.
                    myComClass = new WriteSysUtil.AnalysisEntity.ComClass();
                    myComClass.StandbyStringOne = item.ToString();//段落标记
                    myComClass.StandbyStringTwo = wordCount.ToString();//每段的单词个数
                    paraList.Add(myComClass);
                }

            }
            catch (Exception er)
            {
                // On failure the returned list is null. paraList keeps any entries added before
                // the error, plus one extra entry holding the exception text in StandbyStringTwo.
                resultList = null;
                myComClass = new WriteSysUtil.AnalysisEntity.ComClass();
                myComClass.StandbyStringTwo = er.ToString();
                paraList.Add(myComClass); //错误信息添加
                return resultList;
            } // try end
            finally
            {
                // 设置禁止弹出保存和另存为对话框

                if (_mWordDoc != null)
                {
                    // The document is closed without saving and released before Word quits. Word
                    // is quit here only when a document was created.
                    _mWordDoc.Close(ref _saveChanges, ref _oMissing, ref _oMissing);
                    ComObject.Release(_mWordDoc);
                    _mWordDoc = null;

                    if (_mWordApp != null)
                    {
                        _mWordApp.Quit(ref _oMissing, ref _oMissing, ref _oMissing);
                        ComObject.Release(_mWordApp);
                        _mWordApp = null;
                    }
                }
            }//finall end

            return resultList;

        }

        /// <summary>
        /// 段落统计
        /// </summary>
        /// <param name="inputString">学生作文</param>
        /// <returns>段落统计信息</returns>
        public List<WriteSysUtil.AnalysisEntity.ComClass> GetParagraphInfo(string inputString)
        {
            // Returns a flat list of label/value pairs. With two non-blank paragraphs of 12 and 30
            // Word words, it holds five entries: the paragraph total, then "1", "12", "2", "30",
            // each value behind its label.
            int sentsCount = 0;
            List<WriteSysUtil.AnalysisEntity.ComClass> resultList = new List<WriteSysUtil.AnalysisEntity.ComClass>();
            WriteSysUtil.AnalysisEntity.ComClass myComClass = null;
            try
            {
                _mWordApp = new Microsoft.Office.Interop.Word.Application();
                object myNoneValue = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                _mWordApp.Visible = false;
                _mWordApp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                _mWordApp.Top = -3000;
                _mWordDoc = _mWordApp.Documents.Add(ref _oMissing, ref _oMissing, ref _oMissing, ref _oMissing);

                //插入主体内容
                _mWordDoc.Words.First.InsertBefore(inputString);

                //删除空白段落
                ClearNullParagraph(_mWordDoc);

                int parasCount = _mWordDoc.Content.Paragraphs.Count;//判断有多少段
                string topicSent = "";
                string endSent = "";
                int wordCountTmp = 0;

                for (int item = 1; item <= parasCount; item++)
                {
                    // The count is read before the blank check, but it is only stored for
                    // non-blank paragraphs.
                    int wordCount = _mWordDoc.Paragraphs[item].Range.Words.Count;//3:计算每段的单词个数
                    //判断是否为空
                    if (_mWordDoc.Paragraphs[item].Range.Text.Trim() == "")
                    {
                        continue;
                    }
                    wordCountTmp++;//统计段落个数

                    sentsCount = _mWordDoc.Paragraphs[item].Range.Sentences.Count;//1:个数不为空的段：计算每段多少句
                    if (sentsCount == 1)//只有一句话的时候
                    {
                        topicSent = endSent = _mWordDoc.Paragraphs[item].Range.Sentences[1].Text;//2：找出段落首的句子
                    }
                    else
                    {
                        topicSent = _mWordDoc.Paragraphs[item].Range.Sentences[1].Text;//2：找出段落首的句子
                        endSent = _mWordDoc.Paragraphs[item].Range.Sentences[sentsCount].Text;//找出段落尾的句子
                    }
                    //组装成传输对象
                    myComClass = new WriteSysUtil.AnalysisEntity.ComClass();
                    myComClass.StandbyStringOne = "段落号:";
                    myComClass.StandbyStringTwo = item.ToString();//段落标记
                    resultList.Add(myComClass);

                    myComClass = new WriteSysUtil.AnalysisEntity.ComClass();
                    myComClass.StandbyStringOne = "单词数量:";
                    myComClass.StandbyStringTwo = wordCount.ToString();//每段的单词个数
                    resultList.Add(myComClass);
                }
                //组装信息
                myComClass = new WriteSysUtil.AnalysisEntity.ComClass();
                // parasCount is read after ClearNullParagraph, so it also counts any blank
                // paragraph that survived, although the loop gives that paragraph no entries.
                myComClass.StandbyStringOne = "段落数:";//段落数目
                myComClass.StandbyStringTwo = parasCount.ToString();
                // Inserted at index 0 after the loop, so the total count always comes first. It is
                // the count after blank paragraphs were removed.
                resultList.Insert(0, myComClass);
            }
            catch (Exception er)
            {
                resultList = null;
                return resultList;
            } // try end
            finally
            {
                // Same cleanup order as the other Word methods: close without saving, release,
                // then quit and release.
                _mWordDoc.Close(ref _saveChanges, ref _oMissing, ref _oMissing);
                ComObject.Release(_mWordDoc);
                _mWordDoc = null;
                _mWordApp.Quit(ref _oMissing, ref _oMissing, ref _oMissing);
                ComObject.Release(_mWordApp);
                _mWordApp = null;
            }//finall end
            return resultList;
        }

        /// <summary>
        /// 语法错误统计
        /// </summary>
        /// <param name="inputString">学生作文</param>
        /// <returns>语法错误信息</returns>
        public List<WriteSysUtil.AnalysisEntity.ComClass> GetGrammarErrorInfo(string inputString)
        {
            // Returns one entry for each grammar error Word flags: the 1-based error number, the
            // flagged text, and any spelling suggestions for that range. An empty list means no
            // errors, and null means a failure.
            List<WriteSysUtil.AnalysisEntity.ComClass> resultList = new List<WriteSysUtil.AnalysisEntity.ComClass>();

            try
            {
                _mWordApp = new Microsoft.Office.Interop.Word.Application();
                _mWordApp.Visible = false;
                _mWordApp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                _mWordApp.Top = -3000;

                object missing = _oMissing;
                object isVisible = _oMissing;
                object templatePath = _oMissing;
                object format = true;
                // The four Documents.Add arguments are positional: template, new template,
                // document type, visible. format is therefore the visible flag, and Top = -3000
                // keeps any shown window off screen.
                _mWordDoc = _mWordApp.Documents.Add(ref missing, ref isVisible, ref    templatePath, ref   format);

                // 主体内容填充
                _mWordDoc.Content.InsertBefore(inputString);

                //删除空白段落
                ClearNullParagraph(_mWordDoc);

                Microsoft.Office.Interop.Word.ProofreadingErrors spellingErrors = _mWordDoc.SpellingErrors;
                _mWordDoc.Activate();
                _mWordDoc.SpellingChecked = false; //拼写
                _mWordDoc.GrammarChecked = false; //语法

                // Returning from inside try still runs the finally block, so Word is closed on
                // this path too.
                if (_mWordDoc.GrammaticalErrors.Count == 0)
                {
                    return resultList;
                }
                Microsoft.Office.Interop.Word.SpellingSuggestions objSpelling = null;
                // GrammaticalErrors.Count is read again on each pass, and items are indexed from 1
                // as Word collections are.
                for (int item = 1; item <= _mWordDoc.GrammaticalErrors.Count; item++)
                {
                    WriteSysUtil.AnalysisEntity.ComClass myComClass = new WriteSysUtil.AnalysisEntity.ComClass();
                    myComClass.StandbyStringOne = item.ToString();

                    myComClass.StandbyStringTwo = _mWordDoc.GrammaticalErrors[item].Text;

                    // This asks Word for spelling suggestions on the flagged range, so it gives
                    // word replacements rather than a rewritten sentence.
                    objSpelling = _mWordDoc.GrammaticalErrors[item].GetSpellingSuggestions(ref _oMissing, ref _oMissing,
                                            ref _oMissing, ref _oMissing, ref _oMissing,
                                            ref _oMissing, ref _oMissing, ref _oMissing,
                                            ref _oMissing, ref _oMissing, ref _oMissing,
                                            ref _oMissing, ref _oMissing);

                    StringBuilder sb = new StringBuilder();
                    // Separators go only between suggestions, so "is" and "are" give "is--are"
                    // with no trailing "--". This differs from SpellErrorStatistics.
                    for (int temp = 1; temp <= objSpelling.Count; temp++)
                    {
                        sb.Append(objSpelling[temp].Name);
                        if (temp != objSpelling.Count)
                        {
                            sb.Append("--");
                        }
                    }
                    myComClass.StandbyStringdthree = sb.ToString();

                    resultList.Add(myComClass);
                }
            }
            catch (Exception er)
            {
                // A null return distinguishes failure from the empty list that means no grammar
                // errors.
                resultList = null;
                return resultList;
            }//tyr end
            finally
            {
                _mWordDoc.Close(ref _saveChanges, ref _oMissing, ref _oMissing);
                ComObject.Release(_mWordDoc);
                _mWordDoc = null;
                _mWordApp.Quit(ref _oMissing, ref _oMissing, ref _oMissing);
                ComObject.Release(_mWordApp);
                _mWordApp = null;
            }//finall end
            return resultList;
        }

        /// <summary>
        /// 拼写错误统计
        /// </summary>
        /// <param name="inputString">学生作文</param>
        /// <returns>拼写错误信息集合</returns>
        public List<WriteSysUtil.AnalysisEntity.ComClass> SpellErrorStatistics(string inputString)
        {
            // Returns one entry for each spelling error: 1-based number, misspelt word, and
            // suggestions. Word objects live in locals instead of the shared fields. Unlike
            // GetGrammarErrorInfo, blank paragraphs are left in place.
            Microsoft.Office.Interop.Word.Application wordapp = null;
            Microsoft.Office.Interop.Word._Document wordDoc = null;

            object missing = System.Reflection.Missing.Value;
            object saveChanges = false;
            object isVisible = missing;
            object templatePath = missing;
            Microsoft.Office.Interop.Word.SpellingSuggestions objSpelling = null;
            string resultInfo = "OK:";
            List<WriteSysUtil.AnalysisEntity.ComClass> resultList = new List<WriteSysUtil.AnalysisEntity.ComClass>();
            try
            {

                wordapp = new Microsoft.Office.Interop.Word.Application();
                wordapp.Visible = false;
                wordapp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                wordapp.Top = -3000;

                object myNoneValue = missing;
                object myVisible = missing;
                object myTemplate = missing;
                object format = true;

                wordDoc = wordapp.Documents.Add(ref myNoneValue, ref myVisible, ref myTemplate, ref format);

                wordDoc.Content.InsertBefore(inputString);
                wordDoc.Activate();
                Microsoft.Office.Interop.Word.ProofreadingErrors spellingErrors = wordDoc.SpellingErrors;
                wordDoc.SpellingChecked = false;
                wordDoc.GrammarChecked = false;

                object item = 1;

                // With no spelling errors the method returns an empty list.
                if (wordDoc.SpellingErrors.Count == 0)
                {
                    resultInfo = "0";
                }
                else
                {
                    for (int i = 1; i <= wordDoc.SpellingErrors.Count; i++)
                    {
                        WriteSysUtil.AnalysisEntity.ComClass myComClass = new WriteSysUtil.AnalysisEntity.ComClass();

                        // StandbyStringOne is the error's 1-based number. StandbyStringTwo is the
                        // flagged text exactly as Word reports it.
                        myComClass.StandbyStringOne = i.ToString();
                        myComClass.StandbyStringTwo = wordDoc.SpellingErrors[i].Text.ToString(); // 错误单词

                        objSpelling = wordDoc.SpellingErrors[i].GetSpellingSuggestions(ref missing,
                                            ref missing,
                                            ref missing,
                                            ref missing,
                                            ref missing,
                                            ref missing,
                                            ref missing,
                                            ref missing,
                                            ref missing,
                                            ref missing,
                                            ref missing,
                                            ref missing,
                                            ref missing);

                        StringBuilder sb = new StringBuilder();
                        for (int j = 1; j <= objSpelling.Count; j++)
                        {
                            // The trailing "--" is expected by consumers that strip the last two
                            // characters.
                            sb.Append(objSpelling[j].Name.ToString() + "--");
                        }
                        myComClass.StandbyStringdthree = sb.ToString();
                        resultList.Add(myComClass);
                    }
                }
            }
            catch (Exception rr)
            {
                // Null on any failure, so callers can tell it apart from the empty no-error list.
                resultList = null;
                return resultList;
            }
            finally
            {
                wordDoc.Close(ref saveChanges, ref missing, ref missing);
                ComObject.Release(wordDoc);
                wordDoc = null;
                wordapp.Quit(ref missing, ref missing, ref missing);
                ComObject.Release(wordapp);
                wordapp = null;
            }
            return resultList;
        }

        /// <summary>
        /// 同义词反义词统计
        /// </summary>
        /// <param name="inputString">学生作文</param>
        /// <returns>同义词反义词统计信息</returns>
        public List<WriteSysUtil.AnalysisEntity.ComClass> GetSynonymAntonym(string inputString)
        {
            // Asks Word's thesaurus about the whole inserted text as one term. It returns a single
            // entry: the term looked up, then meanings, antonyms, related words and related
            // expressions, in StandbyStringTwo to StandbyStringfive.
            List<WriteSysUtil.AnalysisEntity.ComClass> resultList = new List<WriteSysUtil.AnalysisEntity.ComClass>();

            try
            {
                //初始化组件
                _mWordApp = new Microsoft.Office.Interop.Word.Application();
                _mWordApp.Visible = false;
                _mWordApp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                _mWordApp.Top = -3000;

                object missing = _oMissing;
                object isVisible = _oMissing;
                object templatePath = _oMissing;
                object format = true;
                _mWordDoc = _mWordApp.Documents.Add(ref missing, ref isVisible, ref    templatePath, ref   format);
                _mWordDoc.Content.InsertBefore(inputString);
                _mWordDoc.Activate();

                //useage:http://msdn.microsoft.com/zh-cn/library/zw09x016(vs.80).aspx
                WriteSysUtil.AnalysisEntity.ComClass myComClass = new WriteSysUtil.AnalysisEntity.ComClass();
                // SynonymInfo works on the whole Content range, so a single word or short phrase
                // gives useful lists while a long composition usually finds nothing.
                myComClass.StandbyStringOne = _mWordDoc.Content.SynonymInfo.Word;
                object mMeaningList = _mWordDoc.Content.SynonymInfo.MeaningList;
                // These Word lists come back as object arrays of strings, so each element is cast
                // to string.
                System.Array myStrings = (System.Array)mMeaningList;
                object mAntonymList = _mWordDoc.Content.SynonymInfo.AntonymList;
                System.Array myStrings1 = (System.Array)mAntonymList;

                object mRelatedWordList = _mWordDoc.Content.SynonymInfo.RelatedWordList;
                System.Array myStrings2 = (System.Array)mRelatedWordList;

                object mRelatedExpressionList = _mWordDoc.Content.SynonymInfo.RelatedExpressionList;
                System.Array myStrings3 = (System.Array)mRelatedExpressionList;

                // Each list item is appended with "--" after it. Two meanings "big" and "large"
                // become "big--large--", with the trailing separator kept.
                foreach (object item in myStrings)
                {
                    string tempStr = (string)item;
                    myComClass.StandbyStringTwo = myComClass.StandbyStringTwo + tempStr + "--";
                }

                foreach (object item in myStrings1)
                {
                    string tempStr = (string)item;
                    myComClass.StandbyStringdthree = myComClass.StandbyStringdthree + tempStr + "--";
                }

                foreach (object item in myStrings2)
                {
                    string tempStr = (string)item;
                    myComClass.StandbyStringfour = myComClass.StandbyStringfour + tempStr + "--";
                }
                foreach (object item in myStrings3)
                {
                    string tempStr = (string)item;
                    myComClass.StandbyStringfive = myComClass.StandbyStringfive + tempStr + "--";
                }

                // Exactly one entry is added on success, even when every list came back empty.
                resultList.Add(myComClass);
            }
            catch (Exception er)
            {
                resultList = null;
                return resultList;
            }
            finally
            {
                if (_mWordDoc != null)
                {
                    _mWordDoc.Close(ref _saveChanges, ref _oMissing, ref _oMissing);
                    ComObject.Release(_mWordDoc);
                    _mWordDoc = null;

                    if (_mWordApp != null)
                    {
                        _mWordApp.Quit(ref _oMissing, ref _oMissing, ref _oMissing);
                        ComObject.Release(_mWordApp);
                        _mWordApp = null;
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// 得到句子集合
        /// </summary>
        /// <param name="inputString">学生作文</param>
        /// <returns>句子集合</returns>
        public List<string> GetDocSent(string inputString)
        {
            // Returns Word's sentences in document order. Any run of two or more whitespace
            // characters inside a sentence is collapsed to one space.
            List<string> resultList = new List<string>();

            try
            {
                _mWordApp = new Microsoft.Office.Interop.Word.Application();
                _mWordApp.Visible = false;
                _mWordApp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                _mWordApp.Top = -3000;

                object missing = _oMissing;
                object isVisible = _oMissing;
                object templatePath = _oMissing;
                object format = true;
                _mWordDoc = _mWordApp.Documents.Add(ref missing, ref isVisible, ref    templatePath, ref   format);
                _mWordDoc.Content.InsertBefore(inputString);
                _mWordDoc.Activate();

                // _mWordDoc.Sentences splits on Word's own sentence rules, so each entry keeps the
                // spacing and marks that Word attaches to the sentence.
                foreach (Microsoft.Office.Interop.Word.Range sent in _mWordDoc.Sentences)
                {
                    //将连续多个空格替换为1个空格
                    Regex myRex = new Regex(@"\s{2,}", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    // For example, "It  rains.  " becomes "It rains. ". A single trailing space or
                    // paragraph mark is left as it is.
                    string lastStr = myRex.Replace(sent.Text, " ");
                    resultList.Add(lastStr);
                }
            }
            catch (Exception er)
            {
                resultList = null;
                return resultList;
            }
            finally
            {
                _mWordDoc.Close(ref _saveChanges, ref _oMissing, ref _oMissing);
                ComObject.Release(_mWordDoc);
                _mWordDoc = null;
                _mWordApp.Quit(ref _oMissing, ref _oMissing, ref _oMissing);
                ComObject.Release(_mWordApp);
                _mWordApp = null;
            }
            return resultList;
        }

        /// <summary>
        /// 得到单词集合
        /// </summary>
        /// <param name="inputString">学生作文</param>
        /// <returns>单词 去掉标点的集合返回</returns>
        public List<string> GetDocWord(string inputString)
        {
            // Returns the text of every non-empty Word word range in document order, trimmed.
            // Punctuation Word treats as separate words appears as its own entry.
            List<string> resultList = new List<string>();

            try
            {
                //稳定成功处理
                _mWordApp = new Microsoft.Office.Interop.Word.Application();
                _mWordApp.Visible = false;
                _mWordApp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                _mWordApp.Top = -3000;

                object missing = _oMissing;
                object isVisible = _oMissing;
                object templatePath = _oMissing;
                object format = true;
                _mWordDoc = _mWordApp.Documents.Add(ref missing, ref isVisible, ref    templatePath, ref   format);
                _mWordDoc.Content.InsertBefore(inputString);
                _mWordDoc.Activate();

                foreach (Microsoft.Office.Interop.Word.Range word in _mWordDoc.Words)
                {
                    // The emptiness test comes before Trim, so a range of only spaces or a
                    // paragraph mark passes and is added as an empty string.
                    if (word != null && word.Text == "")
                    {
                        continue;
                    }
                    resultList.Add(word.Text.Trim());
                }
            }
            catch (Exception er)
            {
                resultList = null;
                return resultList;
            }
            finally
            {
                if (_mWordDoc != null)
                {
                    _mWordDoc.Close(ref _saveChanges, ref _oMissing, ref _oMissing);
                    ComObject.Release(_mWordDoc);
                    _mWordDoc = null;

                    if (_mWordApp != null)
                    {
                        _mWordApp.Quit(ref _oMissing, ref _oMissing, ref _oMissing);
                        ComObject.Release(_mWordApp);
                        _mWordApp = null;
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// 清空空白段落
        /// </summary>
        /// <param name="m_WordDoc"></param>
        private void ClearNullParagraph(Microsoft.Office.Interop.Word._Document m_WordDoc)
        {
            // Count is read again on every pass, so the bound shrinks as paragraphs are deleted.
            for (int item = 1; item <= m_WordDoc.Paragraphs.Count; item++)
            {
                Microsoft.Office.Interop.Word.Range wr = m_WordDoc.Paragraphs[item].Range;
                // Trim removes spaces and paragraph marks but not the \a character, so a paragraph
                // whose text trims to a lone \a is handled by its own comparison.
                if (wr.Text.Trim() == "" || wr.Text.Trim() == "\r" || wr.Text.Trim() == "\a")
                {
                    object missing = System.Reflection.Missing.Value;
                    object unit = System.Reflection.Missing.Value;
                    // Word may leave the count unchanged, for example when asked to delete a
                    // document's final paragraph mark. Recursing only when the count really fell
                    // stops endless recursion on such a paragraph.
                    int countBefore = m_WordDoc.Paragraphs.Count;
                    m_WordDoc.Paragraphs[item].Range.Delete(ref missing, ref unit);
                    if (m_WordDoc.Paragraphs.Count < countBefore)
                    {
                        // The recursive call scans again from paragraph 1, because a deletion
                        // shifts every later index. With paragraphs A, blank, blank, B, the first
                        // call deletes paragraph 2, and the recursion finds the new paragraph 2
                        // blank and deletes it too.
                        ClearNullParagraph(m_WordDoc);
                    }
                }
            }
        }

        /// <summary>
        /// 代词(Personpro)
        /// </summary>
        /// <param name="ExerContent">学生作文</param>
        /// <param name="PersonStr">文章包含的本人称集合</param>
        /// <returns>代词在文章中引用次数</returns>
        public string Person(string ExerContent, out List<string> PersonStr)
        {
            // Counts first-person, second-person, third-person and self tokens against stored
            // pronoun rows, and collects each matching token into PersonStr. It returns a
            // four-line summary of the counts.
            string resultStr = string.Empty;
            int selfCount = 0;//self标识
            int secondCount = 0;//本人称第二人称标识
            int thirdCount = 0;//本人称第三人称标识
            int oneCount = 0;//本人称第一人称标识
            PersonStr = new List<string>();
            try
            {
                //本人称配制集合
                WriteSysBll.WriteDocument.PersonproBll myPersonproBll = new WriteSysBll.WriteDocument.PersonproBll();
                IQueryable<Personpro> myPersonpros = myPersonproBll.GetAllPersonpro();
                // Repeats are kept, so each occurrence of a pronoun is counted separately.
                List<string> fenciWithContent = GetWords(ExerContent);//分词后的集合，不去重

                foreach (string zhongDuan in fenciWithContent)
                {
                    // Each row is tested against every token. A token matching rows of two
                    // different types is counted in both and added to PersonStr twice. Rows with a
                    // type other than 1 to 4 are ignored.
                    foreach (Personpro item in myPersonpros)
                    {
                        // Compares with the stored content exactly, so table entries must be lower
                        // case to match.
                        if (item.PersonproType == 1 && zhongDuan.ToLower().ToString().Equals(item.PersonproContent))//第一人称
                        {
                            PersonStr.Add(zhongDuan);
                            oneCount += 1;
                        }
                        if (item.PersonproType == 2 && zhongDuan.ToLower().ToString().Equals(item.PersonproContent))//第二人称
                        {
                            PersonStr.Add(zhongDuan);
                            secondCount += 1;
                        }
                        if (item.PersonproType == 3 && zhongDuan.ToLower().ToString().Equals(item.PersonproContent))//第三人称
                        {
                            PersonStr.Add(zhongDuan);
                            thirdCount += 1;
                        }
                        if (item.PersonproType == 4 && zhongDuan.ToLower().ToString().Equals(item.PersonproContent))//self
                        {
                            PersonStr.Add(zhongDuan);
                            selfCount += 1;
                        }
                    }
                }
                // The summary lists self, then third, second and first person, one count per line,
                // each line ending in "\n".
                resultStr = resultStr + " 本编文章包括self  " + selfCount.ToString() + " 个 \n";
                resultStr = resultStr + " 本编文章包括第三人称  " + thirdCount.ToString() + " 个 \n";
                resultStr = resultStr + " 本编文章包括第二人称  " + secondCount.ToString() + " 个 \n";
                resultStr = resultStr + " 本编文章包括第一人称  " + oneCount.ToString() + " 个 \n";
            }
            catch (Exception er)
            {
            }
            // An exception returns an empty string, because resultStr is only built after the
            // loop. PersonStr keeps whatever matches were added before the failure.
            return resultStr;
        }

       
        /// <summary>
        /// 文本词丛统计
        /// </summary>
        /// <param name="seContent">学生作文</param>
        /// <param name="wordLen">词长</param>
        /// <param name="wordsCount">指定次数限制</param>
        /// <returns>词丛统计集合</returns>
        public List<Phrase> GetCiCong(string seContent, int wordLen, int wordsCount)
        {
            // addWord collects every distinct window of wordLen consecutive tokens and how often
            // it occurs. sresult keeps only the windows whose count equals wordsCount, numbered
            // from 1.
            List<Phrase> addWord = new List<Phrase>();
            List<Phrase> sresult = new List<Phrase>();

            int AllcountWord = 0;
            List<string> wordts = GetWords(seContent);//分词操作

            // Text with fewer tokens than wordLen yields an empty result. AllcountWord, the token
            // count, is the denominator for every percentage below.
            if (wordts.Count >= wordLen)
            {
                AllcountWord = AllcountWord + wordts.Count;
                // n words give n - wordLen + 1 windows. For example, 10 words with wordLen 3 give
                // 8 windows.
                for (int i = 0; i <= wordts.Count - wordLen; i++)
                {
                    string st = "";
                    for (int j = 0; j < wordLen; j++)
                    {
                        // Empty tokens are left out, so a window can join fewer than wordLen
                        // words.
                        if (!(wordts[i + j].Equals("")))
                        {
                            st = st + " " + wordts[i + j].Trim();
                        }
                    }
                    st = st.Trim();
                    int flag = 0;
                    // Linear search over all phrases found so far. The cost grows with the square
                    // of the window count.
                    for (int x = 0; x < addWord.Count; x++)
                    {
                        Phrase phr = addWord.ElementAt(x);
                        string str = phr.PhraseWord;
                        // Matching is exact and case-sensitive, so "The cat" and "the cat" are
                        // counted as different phrases.
                        if (str.Equals(st.Trim()))
                        {
                            int count1 = addWord.ElementAt(x).PhraseCount;
                            addWord.ElementAt(x).PhraseCount = count1 + 1;
                            flag = 1;
                        }
                    }
                    // A new window starts with count 1 and a placeholder percentage that is
                    // replaced only if the phrase is kept.
                    if (flag == 0)
                    {
                        Phrase phr = new Phrase();
                        phr.PhraseCount = 1;
                        phr.PhrasepeRcentage = "0";
                        phr.PhraseWord = st;
                        addWord.Add(phr);
                    }
                }
            }
            int kk = 0;
            for (int x = 0; x < addWord.Count; x++)
            {
                Phrase phr2 = addWord.ElementAt(x);
                int count2 = phr2.PhraseCount;
                // Keeps only phrases with exactly this count, not at least this count.
                if (count2 == wordsCount)
                {
                    // Padding with spaces guarantees at least 4 characters before Substring. For
                    // example, 2 of 150 words gives 1.3333, which becomes "1.33", and 5 of 10
                    // gives 50, which becomes "50  ".
                    string sum = ((count2 / (double)AllcountWord * 100) + "    ").Substring(0, 4) + "";
                    addWord.ElementAt(x).PhrasepeRcentage = sum + "%";
                    sresult.Add(addWord.ElementAt(x));
                    // The phrase just added sits at index kk, so PhraseNum follows
                    // first-occurrence order among the kept phrases.
                    sresult.ElementAt(kk).PhraseNum = kk + 1;
                    kk++;
                    continue;
                }
            }
            return sresult;
        }

        /// <summary>
        /// 去重
        /// </summary>
        /// <param name="sent">句子</param>
        /// <returns>数量+"，"+发生率</returns>
        public string GetRemoveLast(string sent)
        {
            // Returns "distinct,percent" for the text's vocabulary. Inflected forms found in the
            // TokenConvertWord table count once per base word, and all other tokens count once per
            // spelling.
            string reStr = "";
            try
            {
                //强制全部过滤
                List<string> stuContent = GetWords(sent);

                reStr = "";

                WriteSysBll.WriteDocument.TokenConvertWordBll myTokenConvertWordBll = new WriteSysBll.WriteDocument.TokenConvertWordBll();
                // Loads every inflection row into memory, then matches case-sensitively against
                // the words of the text.
                List<TokenConvertWord> myTokenConvertWords = myTokenConvertWordBll.GetAllTokenConvertWord().ToList();

                //变形转换
                List<WordInfo> myWordInfos = myTokenConvertWords
                                              .Where(myWord => stuContent.Contains(myWord.WordStr))
                                              .Select(myWord =>
                                                new WordInfo()
                                                {
                                                    wordId = myWord.TokenConvertWordId,
                                                    wordStr = myWord.TokenSrcWord.WordStr,
                                                    wordConvertStr = myWord.WordStr
                                                }).ToList();

                //分组操作
                var group1 = myWordInfos.GroupBy(myWord => myWord.wordStr).Select(g => new DistinctWord<string>(g.Key)); ;

                //转换对象
                List<string> tempWordList = myWordInfos.Select(p => p.wordConvertStr).ToList();
                //循环统计
                var access1 = from myWord in stuContent
                              where !tempWordList.Contains(myWord)
                              select new WordInfo()
                              {
                                  wordId = 0,
                                  wordStr = myWord,
                                  wordConvertStr = myWord
                              };
                var group = access1.GroupBy(myWord => myWord.wordStr).Select(g => new DistinctWord<string>(g.Key)); ;

                // For example, tokens "runs", "ran", "cat", "cat", with "runs" and "ran" stored as
                // forms of "run", give 1 base plus 1 other word. That is 2 of 4 tokens, returned
                // as "2,50%".
                int disCount = group1.Count() + group.Count();
                // Floating-point division, so an empty word list gives NaN rather than throwing.
                // For example, 40 distinct words in 160 gives 25%.
                double jishu = disCount * 100d / stuContent.Count;
                string jg = Math.Round(jishu, 2).ToString();
                string bfb = jg + "%";
                reStr = disCount + "," + bfb;
            }
            catch (Exception ee)
            {
            }
            // Failures, such as a row with no TokenSrcWord, return an empty string.
            return reStr;
        }

        /// <summary>
        /// 作文统计(不去重)
        /// </summary>
        /// <param name="str">作文</param>
        /// <returns>数量+"，"+发生率</returns>        
        public string GetNoRemoveLast(string str)
        {
            // Counts distinct tokens after removing one trailing "." and then one trailing "'",
            // and reports them against all tokens. Matching is case-sensitive. For example, "The",
            // "cat", "the", "cat." give 3 distinct of 4, returned as "3,75%".
            int count = 0;//计数器
            int tempCount = 0;//临时标记获取数量
            string reStr = "";
            List<string> words = GetWords(str);//分词操作
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < words.Count; i++)
            {
                string st = words[i];
                if (!(st.Equals(null)) || st != "")
                {
                    //  处理.和'结尾
                    if (st.EndsWith("."))
                    {
                        // The period is removed before the quote, so "dogs'." becomes "dogs" but
                        // "end.'" only loses the quote and stays "end.".
                        st = st.Substring(0, st.Length - 1);//去掉句号.结尾
                    }
                    if (st.EndsWith("'"))
                    {
                        st = st.Substring(0, st.Length - 1);//去掉单引号'结尾
                    }
                    st = st.Trim();
                    string stt = "";
                    // The "##" delimiters keep a short word from matching inside a longer one
                    // already recorded, such as "a" inside "cat".
                    stt = "##" + st + "##";
                    tempCount = sb.ToString().IndexOf(stt);
                    if (tempCount == -1)
                    {
                        sb.Append(stt);
                        count++;
                    }
                }
            }
            // Divides by all words, including repeats and empty tokens. An empty input gives NaN.
            double jishu = count * 100d / words.Count;
            string jg = Math.Round(jishu, 2).ToString();
            string bfb = jg + "%";
            reStr = count + "," + bfb;
            return reStr;
        }

        /// <summary>
        /// 高级词汇统计
        /// </summary>
        /// <param name="words">分词后的单词集合</param>
        /// <param name="myAnalysisResult">分析结果对象</param>
        /// <returns></returns>
        public AnalysisResult GetAdvancedWord(List<string> words, AnalysisResult myAnalysisResult)
        {
            // Loads the dictionary words for the level WriteEnum.AdvWordLevel. It then records how
            // many tokens are in that set, ignoring case, and how often each one occurs.
            WriteSysBll.WriteDict.WordDictBll myWordDictBll = new WriteSysBll.WriteDict.WordDictBll();
            var myWordDicts = myWordDictBll.GetAdvWords(WriteEnum.AdvWordLevel);

            // The dictionary words are lower-cased again for every input word.
            List<string> myWordList = words.Where(w => myWordDicts.Select(p => p.Word.ToLower()).Contains(w.ToLower())).ToList();

            // Grouping uses the exact token text. If the dictionary holds "vital", the tokens
            // "Vital" and "vital" both pass the filter but form two groups of 1.
            List<AdvancedWord> myAdvancedWordList = (
                from myWord in myWordList
                group myWord by myWord
                    into g
                    select new AdvancedWord()
                    {
                        AdvancedWordText = g.Key,
                        AdvancedWordCount = g.Count()
                    }
                ).ToList();

            // The sum equals the number of matching tokens, so in that example AdvancedWord is 2.
            int advancedWordCount = myAdvancedWordList == null ? 0 : myAdvancedWordList.Select(p => p.AdvancedWordCount).Sum();
            myAnalysisResult.AdvancedWord = advancedWordCount;
            myAnalysisResult.AdvancedWordList = myAdvancedWordList;
            return myAnalysisResult;
        }

        /// <summary>
        /// 独创脚本统计
        /// </summary>
        /// <param name="sents">句子</param>
        /// <param name="myAnalysisResult">分析结果对象</param>
        /// <returns></returns>
        public AnalysisResult GetFamousCount(List<string> sents, AnalysisResult myAnalysisResult)
        {
            // Counts the stored proverbs whose source text equals one of the sentences exactly,
            // after quote marks are stripped from the sentences.
            WriteSysBll.WriteDict.ProverbBll myProverbll = new WriteSysBll.WriteDict.ProverbBll();
            var myProverbs = myProverbll.GetAllProverb();

            for (int i = 0; i < sents.Count; i++)
            {
                // The quotes are removed in place, so the caller's list is changed as well.
                sents[i] = sents[i].Replace("\"", "");
                sents[i] = sents[i].Replace("'", "");
            }
            // The match is exact and case-sensitive, including any spaces or marks Word kept
            // around the sentence.
            var sss = myProverbs.Where(m => sents.Contains(m.ProverbSource)).Select(m => m.ProverbSource);

            // Count and ToList each enumerate sss, so the proverb query is evaluated twice. Two
            // stored rows with the same source both count when that sentence appears.
            myAnalysisResult.FamousCount = sss == null ? 0 : sss.Count();
            myAnalysisResult.FamousList = sss.ToList();
            return myAnalysisResult;
        }

        /// <summary>
        /// （废弃）获取检测文本对关键词的应用情况
        /// </summary>
        /// <param name="inputStr">检测上下文关键词</param>
        /// <param name="keyWords">需要检测的关键词</param>
        /// <param name="SignCount">关键词出现的次数</param>
        protected void GetThemeShowCount(string inputStr, string keyWords, out int SignCount)
        {
            // Counts every occurrence of any comma-separated keyword in inputStr, ignoring case.
            // For "sun,moon" on "Sun and moon, sunny", it finds "Sun" and "moon" but not "sunny",
            // so SignCount is 2.
            string reKeyWords = "";
            //处理关键词信息
            reKeyWords = keyWords.Replace(',', '|');

            // The commas become regex alternation, so keywords are placed into the pattern
            // unchanged. \b is applied only around the whole group.
            Regex myRex = new Regex(@"\b(" + reKeyWords + @")\b", RegexOptions.IgnoreCase);
            MatchCollection match = myRex.Matches(inputStr, 0);

            SignCount = match.Count;
        }

        /// <summary>
        /// 拼写&语法统计
        /// </summary>
        /// <param name="inputString">学生作文</param>
        /// <returns>句子</returns>        
        public List<SentsEntity> SpellAndGrammarErrorStatistics(string inputString)
        {
            // Splits the text into sentences with EnHelp and proofreads each one separately in a
            // single hidden Word document. It returns one SentsEntity per non-blank sentence,
            // listing its spelling errors with suggestions and its grammar errors.
            Microsoft.Office.Interop.Word.Application wordapp = null;
            Microsoft.Office.Interop.Word._Document wordDoc = null;

            object missing = System.Reflection.Missing.Value;
            object saveChanges = false;
            object isVisible = missing;
            object templatePath = missing;
            Microsoft.Office.Interop.Word.SpellingSuggestions objSpelling = null;
            string resultInfo = "OK:";
            List<SentsEntity> resultList = new List<SentsEntity>();
            try
            {

                wordapp = new Microsoft.Office.Interop.Word.Application();
                wordapp.Visible = false;
                wordapp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                wordapp.Top = -3000;

                object myNoneValue = missing;
                object myVisible = missing;
                object myTemplate = missing;
                object format = true;

                // A single document is reused for every sentence, so Word starts only once however
                // many sentences there are.
                wordDoc = wordapp.Documents.Add(ref myNoneValue, ref myVisible, ref myTemplate, ref format);
                List<string> sentList = new List<string>();
                NLPHelp.EnHelp myEnHelp = new NLPHelp.EnHelp();
                // The sentence split comes from EnHelp.btnSplit_Click, not from Word, so
                // boundaries can differ from those of GetDocSent.
                sentList = myEnHelp.btnSplit_Click(inputString);
                // Iterating over a copy lets empty sentences be removed from sentList without
                // invalidating the loop. Remove drops the first equal entry each time.
                string[] myList = sentList.ToArray();//先转换成数组
                foreach (string item in myList)
                {
                    //对于查询出来是空字符串的进行处理，将其从sentList中删除
                    if (item.Trim() == "")
                    {
                        // Every blank entry is removed before numbering, so sentence ids count
                        // only the sentences that are actually checked.
                        sentList.Remove(item);
                    }
                }
                if (sentList != null && sentList.Count > 0)
                {
                    int sentsId = 1;//句子序号
                    foreach (string sent in sentList)
                    {

                        /*封装数据*/
                        SentsEntity mySentsEntity = new SentsEntity();
                        // sentId runs 1, 2, 3 over the kept sentences, in the order btnSplit_Click
                        // returned them.
                        mySentsEntity.sentId = sentsId;//序号
                        mySentsEntity.sentContent = sent;//句子

                        //准备封装数据
                        List<CheckTypeAndContent> myCheckTypeAndContents = new List<CheckTypeAndContent>();
                        List<WriteSysUtil.AnalysisEntity.ComClass> resultList2 = new List<WriteSysUtil.AnalysisEntity.ComClass>();
                        // Replaces the whole document text, so errors from the previous sentence
                        // do not carry over.
                        wordDoc.Content.Text = sent;
                        wordDoc.Activate();
                        Microsoft.Office.Interop.Word.ProofreadingErrors spellingErrors = wordDoc.SpellingErrors;
                        // Reset after the text changes so Word proofreads the new sentence.
                        wordDoc.SpellingChecked = false;
                        wordDoc.GrammarChecked = false;
                        object item = 1;
                        // Spelling findings are gathered into resultList2 first, then converted
                        // into display entries below.
                        if (wordDoc.SpellingErrors.Count == 0)
                        {
                            resultInfo = "0";
                        }
                        else
                        {
                            for (int i = 1; i <= wordDoc.SpellingErrors.Count; i++)
                            {
                                WriteSysUtil.AnalysisEntity.ComClass myComClass = new WriteSysUtil.AnalysisEntity.ComClass();

                                myComClass.StandbyStringOne = i.ToString();
                                myComClass.StandbyStringTwo = wordDoc.SpellingErrors[i].Text.ToString(); // 错误单词

                                objSpelling = wordDoc.SpellingErrors[i].GetSpellingSuggestions(ref missing,
                                                    ref missing,
                                                    ref missing,
                                                    ref missing,
                                                    ref missing,
                                                    ref missing,
                                                    ref missing,
                                                    ref missing,
                                                    ref missing,
                                                    ref missing,
                                                    ref missing,
                                                    ref missing,
                                                    ref missing);

                                StringBuilder sb = new StringBuilder();
                                for (int j = 1; j <= objSpelling.Count; j++)
                                {
                                    sb.Append(objSpelling[j].Name.ToString() + "--");
                                }
                                myComClass.StandbyStringdthree = sb.ToString();
                                resultList2.Add(myComClass);
                            }
                        }

                        if (resultList2 != null)
                        {
                            foreach (WriteSysUtil.AnalysisEntity.ComClass item1 in resultList2)
                            {
                                WriteSysUtil.AnalysisEntity.ComClass myItem = item1;
                                //----------叠加错误数量统计
                                string tempTwo = "";
                                // An empty suggestion string means Word offered no replacement,
                                // and the placeholder is shown instead.
                                if (myItem.StandbyStringdthree == "" || myItem.StandbyStringdthree == null)
                                {
                                    tempTwo = "无";
                                }
                                else
                                {
                                    tempTwo = myItem.StandbyStringdthree;
                                }
                                // Removes the trailing "--" that the suggestion loop appends. When
                                // there are no suggestions, the text is "无".
                                string suggest = tempTwo == "无" ? "无" : tempTwo.Substring(0, tempTwo.Length - 2);
                                CheckTypeAndContent myCheckTypeAndContent = new CheckTypeAndContent();
                                // Type 2 marks spelling and type 3 marks grammar. For each
                                // sentence, all spelling entries come before all grammar entries.
                                myCheckTypeAndContent.checkTypeId = 2;
                                myCheckTypeAndContent.checkType = "拼写错误";
                                myCheckTypeAndContent.extends = "";
                                // The markup tags are plain text consumed by the display layer.
                                myCheckTypeAndContent.checkContent = "<fontcolor=red>" + myItem.StandbyStringTwo + "</font>建议使用:<fontcolor=green>" + suggest + "</font>";
                                myCheckTypeAndContents.Add(myCheckTypeAndContent);
                            }
                        }

                        //语法检测
                        resultList2 = new List<WriteSysUtil.AnalysisEntity.ComClass>();
                        // Grammar errors are read from the same proofreading pass as the spelling
                        // errors, after the text and checked flags were reset.
                        if (wordDoc.GrammaticalErrors.Count != 0)
                        {
                            Microsoft.Office.Interop.Word.SpellingSuggestions objSpelling1 = null;
                            for (int item1 = 1; item1 <= wordDoc.GrammaticalErrors.Count; item1++)
                            {
                                WriteSysUtil.AnalysisEntity.ComClass myComClass = new WriteSysUtil.AnalysisEntity.ComClass();
                                myComClass.StandbyStringOne = item1.ToString();
                                myComClass.StandbyStringTwo = wordDoc.GrammaticalErrors[item1].Text;
                                objSpelling1 = wordDoc.GrammaticalErrors[item1].GetSpellingSuggestions(ref _oMissing, ref _oMissing,
                                                        ref _oMissing, ref _oMissing, ref _oMissing,
                                                        ref _oMissing, ref _oMissing, ref _oMissing,
                                                        ref _oMissing, ref _oMissing, ref _oMissing,
                                                        ref _oMissing, ref _oMissing);
                                StringBuilder sb = new StringBuilder();
                                for (int temp = 1; temp <= objSpelling1.Count; temp++)
                                {
                                    sb.Append(objSpelling1[temp].Name);
                                    if (temp != objSpelling1.Count)
                                    {
                                        sb.Append("--");
                                    }
                                }
                                myComClass.StandbyStringdthree = sb.ToString();
                                resultList2.Add(myComClass);
                            }
                        }
                        // Grammar findings carry only the flagged text. The suggestions collected
                        // above are not included.
                        if (resultList2.Count() > 0)
                        {
                            int tempt = 1;
                            foreach (WriteSysUtil.AnalysisEntity.ComClass item1 in resultList2)
                            {
                                WriteSysUtil.AnalysisEntity.ComClass myItem = item1;

                                CheckTypeAndContent myCheckTypeAndContent = null;
                                myCheckTypeAndContent = new CheckTypeAndContent();
                                myCheckTypeAndContent.checkTypeId = 3;
                                myCheckTypeAndContent.checkType = "语法错误";
                                myCheckTypeAndContent.extends = "";
                                myCheckTypeAndContent.checkContent = "<fontcolor=red>" + myItem.StandbyStringTwo + "</font>";
                                myCheckTypeAndContents.Add(myCheckTypeAndContent);
                            }
                        }
                        //过滤
                        if (myCheckTypeAndContents != null && myCheckTypeAndContents.Count > 0)
                        {
                            // checkContents is assigned only when the sentence has at least one
                            // finding. A clean sentence keeps whatever default SentsEntity gives
                            // it.
                            mySentsEntity.checkContents = myCheckTypeAndContents;
                        }
                        // Every kept sentence is returned, including sentences with no errors.
                        resultList.Add(mySentsEntity);
                        myCheckTypeAndContents = null;//回收
                        sentsId++;//句子序号
                    }
                }
            }
            catch (Exception err)
            {
                // A failure on any sentence returns null, and the entities already built for
                // earlier sentences are dropped.
                resultList = null;
                return resultList;
            }
            finally
            {
                // Cleanup runs once, after all sentences, since the single document served the
                // whole loop.
                wordDoc.Close(ref saveChanges, ref missing, ref missing);
                ComObject.Release(wordDoc);
                wordDoc = null;
                wordapp.Quit(ref missing, ref missing, ref missing);
                ComObject.Release(wordapp);
                wordapp = null;
            }
            return resultList;
        }
        #endregion
    }
}
