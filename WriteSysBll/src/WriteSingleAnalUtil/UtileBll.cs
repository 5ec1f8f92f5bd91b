/*
 * Turns part-of-speech-tagged English tokens of the form word/TAG into candidate base forms, and
 * assembles dictionary extension text. The verb, adjective/adverb and noun methods split a token
 * at its last slash, branch on the tag, and strip or rewrite suffixes by fixed spelling rules,
 * adding several guesses to a list for the caller to match. Before the suffix rules run they
 * consult the irregular-word table through JudgeIsRegularWordByPast or JudgeIsRegularWordByEd,
 * which both query the one IrRegularityWordDao built on the constructor's context.
 * JudgeIsSearchWord rejects empty, untagged and full-stop tokens and a fixed set of common verb
 * forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysDao.WriteDict;
using System.Text;
using WriteSysUtil;

namespace WriteSysBll.WriteSingleAnalUtil
{
    /// <summary>
    /// UtileBll类
    /// 功能说明：工具箱业务逻辑层
    /// 创建时间：2013年4月12日
    /// </summary>
    public class UtileBll
    {

        /// <summary>
        /// Built in the constructor on the same context as DBContext; both irregular-word lookups
        /// depend on it.
        /// </summary>
        IrRegularityWordDao myIrRegularityWordDao;
        //数据库上下文
        WriteSysEntities DBContext;


        //构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UtileBll()
        {
            try
            {

                DBContext = DBContextManager.GetDBContext();
                this.myIrRegularityWordDao = new IrRegularityWordDao(DBContext);
               
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// 获取动词原型
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        public List<string> getVerbPrimaryForm(string w)
        {
            // Results are candidates, not checked words: several guesses may be added, some of
            // them not real words, for the caller to match. Tags other than VB, VBP, VBG, VBD, VBN
            // and VBZ return null, while an exception returns whatever had been collected so far.
            List<string> listRes = new List<string>();
            try
            {

                //定义参数
                int index;
                string word, wordType;
                //获取词性
                index = w.LastIndexOf('/');
                // The last slash is used, so a/b/VBD splits into word a/b and tag VBD; a token
                // with no slash gives index -1, Substring throws, and the catch returns the empty
                // list.
                word = w.Substring(0, index);
                wordType = w.Substring(index + 1); ;


                if (wordType == "VB" || wordType == "VBP")
                {
                    //输出原型源词
                    listRes.Add(word);
                    return listRes;
                }

                // Removes the three-letter ing ending. For running the stem runn is added, its
                // last two letters match, so run is added and the result is runn, run.
                if (wordType == "VBG")
                {
                    //-ing形式：删除-ing,找到动词原型
                    string verPrimary = word.Substring(0, word.Length - 3);
                    listRes.Add(verPrimary);
                    //doing结尾,加e
                    if (!verPrimary.EndsWith("e"))
                    {
                        string lastOne = verPrimary.Substring(verPrimary.Length - 1, 1);//倒数第一个
                        string lastTwo = verPrimary.Substring(verPrimary.Length - 2, 1);//倒数第二个
                        if (lastOne == lastTwo)//重复最后一个辅音
                        {
                            listRes.Add(verPrimary.Substring(0, verPrimary.Length - 1));
                            return listRes;
                        }

                        // Reached only when the last two letters differ: making gives stem mak, k
                        // differs from a, so make is added, giving mak, make; a stem ending in y
                        // gets ie in place of the y.
                        if (verPrimary.EndsWith("y"))
                        {
                            listRes.Add(verPrimary.Substring(0, verPrimary.Length - 1) + "ie");
                        }
                        else
                        {
                            listRes.Add(verPrimary + "e");
                        }

                        // For a stem ending in ick, the stem minus its final letter is added as
                        // well, after the add-e guess.
                        if (verPrimary.EndsWith("ick"))
                        {
                            listRes.Add(verPrimary.Substring(0, verPrimary.Length - 1));
                        }

                        return listRes;
                    }
                    // A stem that already ends in e is returned alone, with none of the extra
                    // guesses above.
                    return listRes;
                }

                if (wordType == "VBD")
                {

                    // The irregular past-tense table is checked first, and the suffix rules run
                    // only when it gives an empty string; a match triggers a second query to fetch
                    // the base form.
                    if (JudgeIsRegularWordByPast(word) == "")//判断不是动词过去时不规则动词
                    {
                        if (!word.EndsWith("ied"))//不以-ied结尾
                        {
                            // Covers past forms ending in d but not ed by adding the word minus
                            // the d; such words still go on to the ed rules below.
                            if (word.EndsWith("d") && !word.EndsWith("ed"))//
                            {
                                listRes.Add(word.Substring(0, word.Length - 1));
                            }


                            // Words of two letters or fewer return with only what was added above.
                            // For stopped the stem stopp is added, p repeats, so stop follows and
                            // the result is stopp, stop; for liked, k and i differ, giving lik,
                            // like.
                            if (word.Length > 2)
                            {

                                string verbP = word.Substring(0, word.Length - 2);


                                //原型源词
                                listRes.Add(verbP);

                                //以-ed结尾
                                //变形动词原型
                                string lastOne = verbP.Substring(verbP.Length - 1, 1);//倒数第一个
                                string lastTwo = verbP.Substring(verbP.Length - 2, 1);//倒数第二个
                                if (lastOne == lastTwo)//重复最后一个辅音
                                {
                                    listRes.Add(verbP.Substring(0, verbP.Length - 1));
                                    return listRes;
                                }

                                listRes.Add(verbP + "e");
                                return listRes;

                            }
                            else
                            {
                                return listRes;
                            }
                        }
                        else
                        {
                            // For studied, dropping ied leaves stud, giving study, studie and
                            // studi.
                            string verbP = word.Substring(0, word.Length - 3);

                            //以-ied结尾  去掉ied
                            listRes.Add(verbP + "y");
                            listRes.Add(verbP + "ie");
                            listRes.Add(verbP + "i");

                            return listRes;
                        }

                    }
                    else
                    {
                        //动词过去时不规则动词原型
                        listRes.Add(JudgeIsRegularWordByPast(word));
                        return listRes;
                    }
                }

                if (wordType == "VBN")
                {
                    // Past participles use the ed lookup rather than the past-tense one. Otherwise
                    // the rules match the past-tense branch, except that a word ending in ick
                    // returns at once with its last letter removed, and there is no d-only rule.
                    if (JudgeIsRegularWordByEd(word) == "")//判断不是动词过去分词不规则动词
                    {
                        if (!word.EndsWith("ied"))//不以-ied结尾
                        {

                            if (word.EndsWith("ick"))
                            {
                                listRes.Add(word.Substring(0, word.Length - 1));

                                return listRes;
                            }

                            if (word.Length > 2)
                            {
                                string verbP = word.Substring(0, word.Length - 2);

                               
                                //原型源词
                                listRes.Add(verbP);

                                //以-ed结尾
                                //变形动词原型
                                string lastOne = verbP.Substring(verbP.Length - 1, 1);//倒数第一个
                                string lastTwo = verbP.Substring(verbP.Length - 2, 1);//倒数第二个
                                if (lastOne == lastTwo)//重复最后一个辅音
                                {
                                    listRes.Add(verbP.Substring(0, verbP.Length - 1));
                                    return listRes;
                                }

                                listRes.Add(verbP + "e");
                                return listRes;
                            }
                            else
                            {
                                return listRes;
                            }
                        }
                        else
                        {

                            string verbP = word.Substring(0, word.Length - 3);
                            //以-ied结尾  去掉ied
                            listRes.Add(verbP + "y");
                            listRes.Add(verbP + "ie");
                            listRes.Add(verbP + "i");

                            return listRes;
                        }

                    }
                    else
                    {
                        //过去分词不规则动词
                        listRes.Add(JudgeIsRegularWordByEd(word));
                        return listRes;
                    }
                }

                if (wordType == "VBZ")
                {
                    //去(s)结尾
                    string verPrimary = word.Substring(0, word.Length - 1);
                    listRes.Add(verPrimary);
                    // Only the final s was dropped above, so goes yields goe; ies is tested before
                    // es, so flies adds fly after flie, and goes adds go.
                    if (word.EndsWith("ies"))
                    {
                        listRes.Add(word.Substring(0, word.Length - 3) + "y");
                    }
                    else if (word.EndsWith("es"))
                    {
                        listRes.Add(word.Substring(0, word.Length - 2));
                    }
                    return listRes;
                }
                return null;
            }
            catch (Exception ex)
            {

            }
            return listRes;
        }

        //是否需要分析判断
        public bool JudgeIsSearchWord(string w)
        {
            // The index and word are worked out before the empty-string check; with no slash, word
            // is null and the method returns false.
            int index = w.LastIndexOf('/');

            string word = index >= 0 ? w.Substring(0, index) : null;

            // Empty tokens and the tagged full stop ./. are skipped before the word itself is
            // looked at.
            if (w == "")
            {
                return false;
            }
            else if (w == "./.")
            {
                return false;
            }

            else if (word == null)
            {
                return false;
            }

            else if (!(w.Contains("/")))
            {
                return false;
            }

            else if (word == "do")
            {
                return false;
            }

            else if (word == "did")
            {
                return false;
            }

            else if (word == "does")
            {
                return false;
            }

            else if (word == "done")
            {
                return false;
            }

            else if (word == "be")
            {
                return false;
            }

            else if (word == "is")
            {
                return false;
            }

            else if (word == "are")
            {
                return false;
            }

            else if (word == "was")
            {
                return false;
            }

            else if (word == "were")
            {
                return false;
            }

            else if (word == "have")
            {
                return false;
            }

            else if (word == "had")
            {
                return false;
            }

            else if (word == "haven")
            {
                return false;
            }

            else if (word == "must")
            {
                return false;
            }

            else if (word == "could")
            {
                return false;
            }

            else if (word == "can")
            {
                return false;
            }

            else if (word == "may")
            {
                return false;
            }

            else if (word == "might")
            {
                return false;
            }

            else if (word == "ought")
            {
                return false;
            }

            else if (word == "need")
            {
                return false;
            }

            else if (word == "has")
            {
                return false;
            }

            else if (word == "use")
            {
                return false;
            }

            else if (word == "used")
            {
                return false;
            }

            else if (word == "shall")
            {
                return false;
            }

            else if (word == "should")
            {
                return false;
            }

            else if (word == "will")
            {
                return false;
            }

            else if (word == "would")
            {
                return false;
            }

            // Reached only when the bare word, with its tag removed, matches none of the 26 words
            // above, compared case-sensitively: is/VBZ gives false, while Is/VBZ and run/VB give
            // true.
            return true;

        }

      
        //获取扩展的检查内容
        public string GetCheckExtendsContent(List<ExendsEntity> extendsWords)
        {
            // Concatenates getSingExtendWord for word type IDs 1 to 5 in that order. Entries whose
            // WordTypeId falls outside that range are left out, and types with no entries add
            // nothing, so an empty input yields an empty string.
            StringBuilder checkResult = new StringBuilder();
            checkResult.Append("");
            for (int i = 0; i < 5; i++)
            {
                checkResult.Append(getSingExtendWord(i + 1, extendsWords));//按词性逐类拼接结果
            }
            return checkResult.ToString();
        }

        /// <summary>
        /// 判断单词是否是动词（-ed）不规则动词
        /// </summary>
        /// <param name="wordContent"></param>
        /// <returns></returns>
        public string JudgeIsRegularWordByEd(string wordContent)
        {
            // When several rows match, the first is taken, so the base form depends on the order
            // the DAO returns.
            IQueryable<IrRegularityWord> iqIrRegularityWord = myIrRegularityWordDao.GetIrRegularityWordByWordEd(wordContent);
            if (iqIrRegularityWord != null && iqIrRegularityWord.Count() > 0)
            {
                IrRegularityWord irRegularityWord = iqIrRegularityWord.First();
                return irRegularityWord.PrimaryWord;
            }
            // An empty string means no match; the callers treat it as a regular word.
            return "";
        }

         /// <summary>
        /// 判断单词是否是动词过去时不规则动词
        /// </summary>
        /// <param name="wordContent"></param>
        /// <returns></returns>
        public string JudgeIsRegularWordByPast(string wordContent)
        {
            IQueryable<IrRegularityWord> iqIrRegularityWord = myIrRegularityWordDao.GetIrRegularityWordByPastTense(wordContent);
            // Unlike the ed lookup, this accepts only exactly one matching row; zero or several
            // matches both give an empty string, so a form listed more than once is treated as
            // regular.
            if (iqIrRegularityWord != null && iqIrRegularityWord.Count() == 1)
            {
                IrRegularityWord irRegularityWord = iqIrRegularityWord.Single();
                return irRegularityWord.PrimaryWord;
            }
            return "";
        }

        /// <summary>
        /// 获取扩展词汇(单个  结果)
        /// </summary>
        /// <param name="wordTypeid"></param>
        /// <param name="extendsWords"></param>
        /// <returns></returns>
        public string getSingExtendWord(int wordTypeid, List<ExendsEntity> extendsWords)
        {
            StringBuilder checkResult = new StringBuilder();
            checkResult.Append("");

            //词汇
            List<ExendsEntity> checkWords = extendsWords.Where(m => m.WordTypeId == wordTypeid).ToList();
            // The heading comes from the first matching entry's WordTypeName; with no match for
            // this type the result is empty.
            if (checkWords != null && checkWords.Count() > 0)
            {
                checkResult.Append(checkWords.First().WordTypeName + ":");
                foreach (ExendsEntity checkW in checkWords)
                {
                    // Source and meaning are joined with no separator and each entry ends in a
                    // semicolon, giving for example TypeName:src1meaning1;src2meaning2;.
                    checkResult.Append(checkW.ExendsSrc + checkW.ExendsMeaning + ";");
                }
            }
            return checkResult.ToString();
        }

        /// <summary>
        /// 获取形容词副词原型
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        public List<string> getAdjPrimaryForm(string w)
        {
            // Unlike the verb and noun methods, this returns null on any exception, and also when
            // a comparative or superlative matches none of the suffix rules.
            try
            {
                //定义参数
                List<string> listRes = new List<string>();
                int index;
                string word, wordType;
                //获取词性
                index = w.LastIndexOf('/');
                word = w.Substring(0, index);
                wordType = w.Substring(index + 1); ;
                if (wordType == "JJ" || wordType == "RB")
                {
                    //输出原型源词
                    listRes.Add(word);
                    return listRes;
                }

                if (wordType == "JJR" || wordType == "RBR")
                {
                    // Comparatives are checked against the past-tense table and superlatives
                    // against the ed table, through the same lookups the verb method uses.
                    if (JudgeIsRegularWordByPast(word) == "")//判断不是不规则变化词
                    {
                        // For happier: happy, happi and happie, in that order.
                        if (word.EndsWith("ier"))
                        {
                            //以-ier结尾
                            listRes.Add(word.Substring(0, word.Length - 3) + "y");
                            listRes.Add(word.Substring(0, word.Length - 2));
                            listRes.Add(word.Substring(0, word.Length - 1));
                            return listRes;
                        }
                        if (word.EndsWith("er"))
                        {
                            //以-er结尾
                            listRes.Add(word.Substring(0, word.Length - 2));
                            listRes.Add(word.Substring(0, word.Length - 1));
                            // Compares the two letters just before er; for bigger both are g, so
                            // big is added after bigg and bigge. Words shorter than four letters
                            // make this Substring throw, and the method returns null.
                            string sre1 = word.Substring(word.Length - 3, 1);
                            string sre2 = word.Substring(word.Length - 4, 1);
                            if (sre1 == sre2)
                            {
                                listRes.Add(word.Substring(0, word.Length - 3));
                            }
                            return listRes;
                        }
                    }
                    else
                    {
                        /*不规则变化词原型*/
                        listRes.Add(JudgeIsRegularWordByPast(word));
                        return listRes;
                    }
                }
                else if (wordType == "JJS" || wordType == "RBS")
                {
                    if (JudgeIsRegularWordByEd(word) == "")//判断不是不规则变化词
                    {
                        // For happiest: happy, happie and happies.
                        if (word.EndsWith("iest"))
                        {
                            //以-iest结尾
                            listRes.Add(word.Substring(0, word.Length - 4) + "y");
                            listRes.Add(word.Substring(0, word.Length - 2));
                            listRes.Add(word.Substring(0, word.Length - 1));
                            return listRes;
                        }
                        if (word.EndsWith("est"))
                        {
                            //以-est结尾
                            listRes.Add(word.Substring(0, word.Length - 3));
                            listRes.Add(word.Substring(0, word.Length - 2));
                            // Same check before est: biggest gives bigg, bigge, then big. Words
                            // shorter than five letters throw here, and the method returns null.
                            string sre1 = word.Substring(word.Length - 4, 1);
                            string sre2 = word.Substring(word.Length - 5, 1);
                            if (sre1 == sre2)
                            {
                                listRes.Add(word.Substring(0, word.Length - 4));
                            }
                            return listRes;
                        }
                    }
                    else
                    {
                        //不规则变化词原型
                        listRes.Add(JudgeIsRegularWordByEd(word));
                        return listRes;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return null;
        }


        /// <summary>
        /// 获取名词复数形式的原型
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        public List<string> getNPrimaryForm(string w)
        {
            // Unlike getAdjPrimaryForm, an exception here returns the list built so far, while a
            // tag other than NN, NNP, NNS or NNPS returns null.
            List<string> listRes = new List<string>();
            try
            {
               
                //定义参数
                int index;
                string word, wordType;
                //获取词性
                index = w.LastIndexOf('/');
                word = w.Substring(0, index);
                wordType = w.Substring(index + 1); ;


                if (wordType == "NN" || wordType == "NNP")
                {
                    //输出原型源词
                    listRes.Add(word);
                    return listRes;

                }

                if (wordType == "NNS" || wordType == "NNPS")
                {
                    // Plural nouns are checked against the past-tense irregular table; a hit
                    // returns its base form alone, fetched by a second query.
                    if (JudgeIsRegularWordByPast(word) == "")//判断不是不规则变化词
                    {
                        // Suffix tests run from most to least specific, so cities stops at ies and
                        // gives city, citi, citie rather than reaching the es rule.
                        if (word.EndsWith("ies"))
                        {
                            listRes.Add(word.Substring(0, word.Length - 3) + "y");
                            listRes.Add(word.Substring(0, word.Length - 2));
                            listRes.Add(word.Substring(0, word.Length - 1));
                            return listRes;
                        }
                        if (word.EndsWith("ves"))
                        {
                            // For knives: knif, kniv, knive and knife.
                            listRes.Add(word.Substring(0, word.Length - 3) + "f");
                            listRes.Add(word.Substring(0, word.Length - 2));
                            listRes.Add(word.Substring(0, word.Length - 1));
                            listRes.Add(word.Substring(0, word.Length - 3) + "fe");
                            return listRes;
                        }
                        if (word.EndsWith("es"))
                        {
                            listRes.Add(word.Substring(0, word.Length - 2));
                            listRes.Add(word.Substring(0, word.Length - 1));
                            return listRes;
                        }

                        // Any other plural just loses its last letter: cats gives cat.
                        listRes.Add(word.Substring(0, word.Length - 1));
                        return listRes;
                    }
                    else
                    {
                        //不规则变化词原型
                        listRes.Add(JudgeIsRegularWordByPast(word));
                        return listRes;
                    }
                }
                return null;

            }
            catch (Exception ex)
            {
                return listRes;
            }

        }


    }

}
