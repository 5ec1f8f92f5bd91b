/*
 * Finds stored sentences that match an input sentence through SentLibDao and returns them in out
 * parameters. The paged overload gets a MatchSent query from SentLibDao.SentFull, limited by
 * TopCount. It counts that query, clamps the caller's zero-based page number against the page
 * count, and then materializes that page with Skip and Take. The other overload returns 0 and sets
 * memSentList to null.
 */
using System.Collections.Generic;
using System.Linq;
using WriteSysDao.WriteSent;
using WriteSysUtil;

namespace WriteSysBll.StuSentLibSearch
{
    public class FullTextSearchBll : SearchLibInterface
    {
        /// <summary>
        /// 匹配套句方法
        /// </summary>
        /// <param name="sent">需要匹配的句子</param>
        /// <param name="matchSum">上限值</param>
        /// <param name="TopCount">搜索总数限值</param>
        /// <param name="themeList">主题列表</param>
        /// <param name="pMsg">匹配信息</param>
        /// <returns>返回匹配到的数量 ＝-1 为搜索失败 其他则为搜索到的个数</returns>
        public int SearchSentLib(string sent, int matchSum, int TopCount, List<int?> themeList, out string pMsg, out List<MatchSent> memSentList)
        {
            pMsg = "";
            memSentList = null;
            SentLibDao lib = new SentLibDao();
            int nResult = 0;

            return nResult;
        }

        /// <summary>
        /// 分页截取查询结果
        /// </summary>
        /// <param name="sent">匹配的基本句子</param>
        /// <param name="matchSum">匹配数量</param>
        /// <param name="TopCount">总数限制</param>
        /// <param name="themeList">主题列表</param>
        /// <param name="pMsg">返回句子</param>
        /// <param name="memSentList">返回</param>
        /// <param name="page">分页信息</param>
        /// <returns>=-1 为搜索失败 其他则为搜索到的个数</returns>
        public int SearchSentLib(string sent, int matchSum, int TopCount, List<int?> themeList, out string pMsg, out List<MatchSent> memSentList, PageInfo page)
        {
            // Out parameters get their defaults first, because C# requires them to be assigned
            // before the method returns.
            pMsg = "";
            memSentList = null;
            SentLibDao lib = new SentLibDao();
            IQueryable<MatchSent> memSentListCount;
            lib.SentFull(sent, TopCount, out memSentListCount);
            PageInfo pageTemp = new PageInfo();
            pageTemp.CurrentPage = page.CurrentPage;
            pageTemp.PageSize = page.PageSize;
            // Count and the later ToList each run the query. getAllPageNum is called only after
            // AllNum and PageSize are set, and PageNum is read after that call.
            pageTemp.AllNum = memSentListCount.Count();
            pageTemp.getAllPageNum();
            // Clamping writes back into the caller's page object as well, so the caller sees the
            // page number actually used.
            if (page.CurrentPage < 0) { page.CurrentPage = 0; pageTemp.CurrentPage = page.CurrentPage; }
            // Example: with PageNum 3, a requested page 7 becomes 2, the last zero-based page. A
            // CurrentPage of 0 is left alone by this check.
            if (page.CurrentPage >= pageTemp.PageNum - 1 && page.CurrentPage > 0) { page.CurrentPage = pageTemp.PageNum - 1; pageTemp.CurrentPage = page.CurrentPage; }

            int wSkip = 0;
            wSkip = page.CurrentPage;
            // With PageSize 10 and CurrentPage 2, this skips 20 rows and takes the next 10.
            memSentList = memSentListCount.Skip(wSkip * page.PageSize).Take(page.PageSize).ToList();

            // Returns 1 whatever the number of matches; the rows themselves are in memSentList.
            return 1;
        }

    }
}
