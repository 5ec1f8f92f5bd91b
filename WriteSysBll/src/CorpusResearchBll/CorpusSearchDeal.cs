/*
 * Runs corpus sentence searches by asking SearchFactory.getInstance for an ICorpusSearch
 * implementation keyed by the type code, then passing every other argument to it unchanged. Each
 * public method takes the same path: get the implementation, delegate to it and return its int
 * result. On any exception it puts the exception text in msg, sets the result list to null, sets
 * the pattern to an empty string where there is one, and returns 2. SentLib methods and
 * StuExerSent methods call the same interface method names, and the out list type picks the
 * overload. The class holds no state, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using WriteSysDao.WriteSearch;
using WriteSysLinq.DB;
using System.Linq.Expressions;

namespace WriteSysBll.CorpusResearchBll
{
    /// <summary>
    /// The class has no fields and resolves its search implementation again on every call. If
    /// getInstance throws or returns null, the call drops into the catch (a null instance raises
    /// NullReferenceException there) and the caller sees only the return value 2 and the exception
    /// message.
    /// </summary>
    public class CorpusSearchDeal
    {
        /*
         *语料库的精确查找（句库）
         */
        public int CorpusSearch(int type, string keyWord, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string patten)
        {
            // This starting value never reaches the caller: it is replaced by the implementation's
            // result on success or by 2 in the catch.
            int ret = 0;
            try
            {
                ICorpusSearch entity = SearchFactory.getInstance(type);

                // This exact search is the only method that leaves msg as the implementation set
                // it; every other method here overwrites msg after its delegated call.
                ret = entity.CorpusSearch(keyWord, StartCount, themeId, out returnstuExerList, out msg, out patten);

                return ret;
            }
            catch (Exception e)
            {
                // C# requires out parameters to be assigned on every exit path, so the catch sets
                // all three. Callers get null rather than an empty list and must check for it
                // before iterating.
                patten = "";
                msg = e.Message.ToString();
                // 2 is the only code this class produces itself; every other return value comes
                // from the search implementation.
                ret = 2;
                returnstuExerList = null;
                return ret;
            }
        }


        /*
         *语料库的限定范围查询（句库）
         */
        public int CorpusLimitSearch(int type, string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string patten)
        {
            int ret = 0;
            try
            {
                ICorpusSearch entity = SearchFactory.getInstance(type);

                // leftDistance and rightDistance are forwarded as given; no range or sign check is
                // made at this layer.
                ret = entity.CorpusLimitSearch(keyWord, leftWord, rightWord, leftDistance, rightDistance, StartCount, themeId, out returnstuExerList, out msg, out patten);

                // Replaces whatever message the implementation returned with the fixed success
                // text, even when ret is nonzero, so ret is the value to check for the outcome.
                msg = "查找成功";
                return ret;
            }
            catch (Exception e)
            {
                patten = "";
                msg = e.Message.ToString();
                ret = 2;
                returnstuExerList = null;
                return ret;
            }
        }

        /*
         *语料库的高级查询（句库）
         */
        public int CorpusAdvanceSearch(int type, string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string patten)
        {
            int ret = 0;
            try
            {
                ICorpusSearch entity = SearchFactory.getInstance(type);

                // includeWord and excludeWord are forwarded as given, and null or empty strings
                // are not checked here; the implementation decides how they filter hits.
                ret = entity.CorpusAdvanceSearch(keyWord, includeWord, excludeWord, leftDistance, rightDistance, StartCount, themeId, out returnstuExerList, out msg, out patten);

                msg = "查找成功";
                return ret;
            }
            catch (Exception e)
            {
                patten = "";
                msg = e.Message.ToString();
                ret = 2;
                returnstuExerList = null;
                return ret;
            }
        }


        /*
         *语料库的匹配查询（句库）
         */
        public int CorpusFileSearch(int type, string fileName, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg)
        {
            int ret = 0;
            try
            {
                ICorpusSearch entity = SearchFactory.getInstance(type);

                // The file-name overload has no pattern output, so its catch assigns only msg and
                // the list.
                ret = entity.CorpusFileSearch(fileName, StartCount, themeId, out returnstuExerList, out msg);

                msg = "查找成功";
                return ret;
            }
            catch (Exception e)
            {
                msg = e.Message.ToString();
                ret = 2;
                returnstuExerList = null;
                return ret;
            }
        }

        /*
         *语料库的匹配查询（句库）
         */
        public int CorpusFileSearch(int type, System.Collections.Generic.List<string> keyWordList, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg)
        {
            int ret = 0;
            try
            {
                ICorpusSearch entity = SearchFactory.getInstance(type);

                // Same as the file-name overload but takes a keyword list; a null or empty list
                // goes to the implementation unchecked.
                ret = entity.CorpusFileSearch(keyWordList, StartCount, themeId, out returnstuExerList, out msg);

                msg = "查找成功";
                return ret;
            }
            catch (Exception e)
            {
                msg = e.Message.ToString();
                ret = 2;
                returnstuExerList = null;
                return ret;
            }
        }

        /*
       *语料库的精确查找（学生练习句库）
       */
        public int StuExerCorpusSearch(int type, string keyWord, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string patten)
        {
            int ret = 0;
            try
            {
                ICorpusSearch entity = SearchFactory.getInstance(type);

                // Calls the same interface method as the exact SentLib search; the
                // List<StuExerSent> out argument selects the student-exercise overload. Unlike
                // that method, this one overwrites msg on success.
                ret = entity.CorpusSearch(keyWord, StartCount, themeId, out returnstuExerList, out msg, out patten);

                msg = "查找成功";
                return ret;
            }
            catch (Exception e)
            {
                patten = "";
                msg = e.Message.ToString();
                ret = 2;
                returnstuExerList = null;
                return ret;
            }
        }

        /*
         *语料库的限定范围查询（学生练习句库）
         */
        public int StuExerCorpusLimitSearch(int type, string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string patten)
        {
            int ret = 0;
            try
            {
                ICorpusSearch entity = SearchFactory.getInstance(type);

                // Range-limited search over student exercise sentences; it mirrors
                // CorpusLimitSearch except for the out list type.
                ret = entity.CorpusLimitSearch(keyWord, leftWord, rightWord, leftDistance, rightDistance, StartCount, themeId, out returnstuExerList, out msg, out patten);

                msg = "查找成功";
                return ret;
            }
            catch (Exception e)
            {
                patten = "";
                msg = e.Message.ToString();
                ret = 2;
                returnstuExerList = null;
                return ret;
            }
        }

        /*
         *语料库的高级查询（学生练习句库）
         */
        public int StuExerCorpusAdvanceSearch(int type, string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string patten)
        {
            int ret = 0;
            try
            {
                ICorpusSearch entity = SearchFactory.getInstance(type);

                // Advanced search over student exercise sentences; it mirrors CorpusAdvanceSearch
                // except for the out list type.
                ret = entity.CorpusAdvanceSearch(keyWord, includeWord, excludeWord, leftDistance, rightDistance, StartCount, themeId, out returnstuExerList, out msg, out patten);

                msg = "查找成功";
                return ret;
            }
            catch (Exception e)
            {
                patten = "";
                msg = e.Message.ToString();
                ret = 2;
                returnstuExerList = null;
                return ret;
            }
        }


        /*
         *语料库的匹配查询（学生练习句库）
         */
        public int StuExerCorpusFileSearch(int type, string fileName, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg)
        {
            int ret = 0;
            try
            {
                ICorpusSearch entity = SearchFactory.getInstance(type);

                // File-name match over student exercise sentences; a null or unknown file name is
                // handled, if at all, by the implementation.
                ret = entity.CorpusFileSearch(fileName, StartCount, themeId, out returnstuExerList, out msg);

                msg = "查找成功";
                return ret;
            }
            catch (Exception e)
            {
                msg = e.Message.ToString();
                ret = 2;
                returnstuExerList = null;
                return ret;
            }
        }


        /*
         *语料库的匹配查询（学生练习句库）
         */
        public int StuExerCorpusFileSearch(int type, System.Collections.Generic.List<string> keyWordList, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg)
        {
            int ret = 0;
            try
            {
                ICorpusSearch entity = SearchFactory.getInstance(type);

                // Keyword-list match over student exercise sentences, returning the
                // implementation's code with msg overwritten.
                ret = entity.CorpusFileSearch(keyWordList, StartCount, themeId, out returnstuExerList, out msg);

                msg = "查找成功";
                return ret;
            }
            catch (Exception e)
            {
                msg = e.Message.ToString();
                ret = 2;
                returnstuExerList = null;
                return ret;
            }
        }
    }
}
