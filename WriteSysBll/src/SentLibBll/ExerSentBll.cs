/*
 * Forwards sentence-library work to StuExerSentDao, which this file refers to through the
 * SentLibDao_bak alias. That work covers word splitting, storing and indexing sentences, and
 * checking a sentence for similarity against stored ones. Each instance method builds a fresh DAO
 * over the class's DBContext and returns its result and out parameters untouched. Unlike the other
 * business classes here, none of these operations catch exceptions, so DAO errors reach the caller
 * directly. When that happens, out values such as pMsg or memSentList are not delivered. The
 * static min needs no context at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysDao.SentLibManage;
using SentLibDao_bak = WriteSysDao.SentLibManage.StuExerSentDao; // the older name of StuExerSentDao, which holds all its members
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysBll.SentLibBll
{
    /// <summary>
    /// 用户句库视图的业务处理类
    /// </summary>
    public class ExerSentBll
    {
        private const string className = "StuExerSentBll";
        /// <summary>
        /// Set by either constructor and handed to every DAO the methods create.
        /// </summary>
        private WriteSysEntities DBContext;

        public ExerSentBll()
        {
            // If the context manager throws, the error is swallowed and DBContext stays null, so
            // each later DAO is built over null.
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Lets a caller share a context it already owns, so work done through this object runs on
        /// that same context. A null argument is stored as given.
        /// </summary>
        public ExerSentBll( WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 对句子进行正向最大匹配分词
        /// </summary>
        /// <param name="aSentence">句子内容</param>
        /// <param name="Pattern">正则匹配模式</param>
        /// <returns>词语列表</returns>
        public List<SentIndexWord> SplitterSentWord(string aSentence, string Pattern)
        {
            // The local variable reuses the alias name. The call that follows binds to this new
            // instance, not to a static member of the type.
            SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
            return SentLibDao_bak.SplitterSentWord(aSentence, Pattern);
        }


        /// <summary>
        /// 插入句子并进行切词操作
        /// </summary>
        /// <param name="sent">句子实体</param>
        /// <returns>是否插入成功并进行切词操作</returns>
        public bool AddSentence(StuExerSent sent)
        {
            SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
            // The DAO's boolean is returned as is; any exception escapes to the caller instead of
            // becoming false.
            return SentLibDao_bak.AddSentence(sent);
        }

        /// <summary>
        /// 保存句子信息
        /// </summary>
        /// <param name="sent">句对象</param>
        /// <param name="returnMessage">返回消息</param>
        /// <returns>句子ID</returns>
        public int insertSentence(StuExerSent sent,out string returnMessage)
        {
            SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
            // The DAO fills returnMessage. If the DAO throws, the caller gets the exception
            // instead of a message or an id.
            return SentLibDao_bak.insertSentence(sent, out returnMessage);
        }

        /// <summary>
        /// 用句子内容查找句子
        /// </summary>
        /// <param name="stuExerId">作文ID</param>
        /// <param name="srcSent">句子内容</param>
        /// <returns>满足条件的句子</returns>
        public IQueryable<StuExerSent> getSent(int stuExerId, string srcSent)
        {
            SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
            // Both the essay id and the sentence text are passed to the DAO. The returned query is
            // handed back without being run in this layer.
            return SentLibDao_bak.getSent(stuExerId, srcSent);
        }

        /// <summary>
        /// 保存句子对应的词语
        /// </summary>
        /// <param name="sentIndexList">句子词定位列表</param>
        /// <returns>返回true|false,是否保存成功</returns>
        public bool insertSentIndex(List<StuExerSentIndex> sentIndexList)
        {
            SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
            // The whole list goes to the DAO in one call, and the DAO decides how a partial
            // failure is reported.
            return SentLibDao_bak.insertSentIndex(sentIndexList);
        }

        /// <summary>
        /// 句检查操作
        /// </summary>
        /// <param name="sent">句子</param>
        /// <param name="matchSum">匹配个数</param>
        /// <param name="pMsg">返回信息</param>
        /// <param name="memSentList">匹配句子列表</param>
        /// <returns>返回int类型:1:成功;-1:失败;-2:无</returns>
        public int SentCheck(string sent, int matchSum, int TopCount, out string pMsg, out List<MatchSent> memSentList, int stuExerId)
        {
            SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
            // TopCount and stuExerId reach the DAO in the same order as received. The result codes
            // listed above come from the DAO unchanged.
            return SentLibDao_bak.SentCheck(sent, matchSum, TopCount, out pMsg, out memSentList, stuExerId);
        }

        /// <summary>
        /// 句检查操作(学生端 自定义点评、相似点评、范文点评时调用)
        /// </summary>
        /// <param name="sent">句子</param>
        /// <param name="matchSum">匹配个数</param>
        /// <param name="pMsg">返回信息</param>
        /// <param name="memSentList">匹配句子列表</param>
        /// <returns>返回int类型:1:成功;-1:失败;-2:无</returns>
        public int SentCheckStu(string sent, int matchSum, int TopCount, out string pMsg, out List<MatchSent> memSentList, int stuExerId,int comStuExerId)
        {
            SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
            // Same forwarding as SentCheck, with comStuExerId passed as the last argument to
            // SentCheckStu.
            return SentLibDao_bak.SentCheckStu(sent, matchSum, TopCount, out pMsg, out memSentList, stuExerId,comStuExerId);
        }
       /// <summary>
       /// Passes the sentence text, its word array and the matchSum, TopCount and SignCount limits
       /// to the DAO. It returns the DAO's match list, and pMsg is whatever the DAO wrote.
       /// </summary>
       public   List<MatchSent> GetMatchSentenceEx(string memSentence, string[] arrayWord, int matchSum, int TopCount, int SignCount, out string pMsg, int stuExerId)
        {
           SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
           return SentLibDao_bak.GetMatchSentenceEx(memSentence, arrayWord, matchSum, TopCount, SignCount, out pMsg, stuExerId);
        }


        /// <summary>
        /// 检查匹配规则并进行词语替换
        /// </summary>
        /// <param name="wordList">整句的词语列表</param>
        /// <param name="minRecNum">最小替换词数</param>
        /// <param name="maxRecNum">最大替换词数</param>
        /// <param name="minSentLen">最小的句长</param>
        /// <param name="maxSentLen">最大的句长</param>
        /// <param name="stuExerId">学生作文ID</param>
        /// <returns>匹配的句子</returns>
        public IQueryable<MatchSent> getSentceByWordListEx(List<string> wordList, int minRecNum, int maxRecNum, int minSentLen, int maxSentLen, int stuExerId)
        {
            SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
            // All six filters go to the DAO in the order received. Nothing here checks that a
            // minimum is below its maximum or that lengths are positive.
            return SentLibDao_bak.getSentceByWordListEx(wordList, minRecNum, maxRecNum, minSentLen, maxSentLen, stuExerId);
        }

        //求三个数的最小值
        public static int min(int a, int b, int c)
        {
            // Static, so it runs with no context and no DAO instance; the call binds to the alias
            // type itself.
            return SentLibDao_bak.min(a, b, c);
        }

        /// <summary>
        /// 进行对比剪切核心代码
        /// </summary>
        /// <param name="str1">数组对比源</param>
        /// <param name="str2">数组目标源</param>
        /// <param name="myMatchDist">返回矩阵记录信息</param>
        /// <returns>返回int类型:1:成功;-1:失败;-2:无</returns>
        public int EditDistanceEx(string[] str1, string[] str2, out MatchRecord[,] myMatchDist)
        {
            SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
            // myMatchDist is a MatchRecord matrix of the same type that makeRed takes, so a caller
            // can pass one straight into the other.
            return SentLibDao_bak.EditDistanceEx(str1, str2, out myMatchDist);
        }

        /// <summary>
        /// 对匹配的词进行加红操作进行对比剪切核心代码
        /// </summary>
        /// <param name="m">词语列表</param>
        /// <param name="n">词语个数</param>
        /// <param name="srcString">原始数据</param>
        /// <param name="myMatchDist">匹配距离矩阵</param>
        /// <param name="myTargetWordArrayList">目标数组源</param>
        /// <param name="SameNum">匹配相同个数</param>
        /// <param name="differentNum">匹配不同个数</param>
        /// <returns>返回加红的字符串</returns>
        public string makeRed(int m, int n, string srcString, MatchRecord[,] myMatchDist, List<SentIndexWord> myTargetWordArrayList, out int SameNum, out int differentNum)
        {
            SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
            // m, n and the matrix are passed through untouched. SameNum and differentNum come back
            // from the DAO alongside the marked string.
            return SentLibDao_bak.makeRed(m, n, srcString, myMatchDist, myTargetWordArrayList, out SameNum, out differentNum);
        }

        /// <summary>
        /// 句检查操作  -相似找相似，相同找相同
        /// </summary>
        /// <param name="sent">句子</param>
        /// <param name="matchSum">匹配个数</param>
        /// <param name="TopCount">返回个数</param>
        /// <param name="pMsg">返回信息</param>
        /// <param name="memSentList">匹配句子列表</param>
        /// <param name="stuExerId">学生作文Id</param>
        /// <param name="comStuId">匹配的学生Id</param>
        /// <returns>返回int类型:1:成功;-1:失败</returns>
        public int SentCheckBySimilarStu(string sent, int matchSum, int TopCount, out string pMsg, out List<MatchSent> memSentList, int stuExerId, int comStuId,int teaExerId)
        {
            SentLibDao_bak SentLibDao_bak = new SentLibDao_bak(DBContext);
            // teaExerId is accepted after comStuId and forwarded in that same position. The listed
            // return codes come from the DAO.
            return SentLibDao_bak.SentCheckBySimilarStu(sent, matchSum, TopCount, out pMsg, out memSentList, stuExerId, comStuId, teaExerId);
        }
    }
}
