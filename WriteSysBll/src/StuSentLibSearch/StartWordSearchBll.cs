/*
 * Implements SearchLibInterface by passing the search text and theme list to
 * SentLibDao.GetSentLibByStartWithByThemeEx. One overload returns every match. The other counts
 * the matches, clamps the requested zero-based page into range and returns only that page's rows.
 */
using System.Collections.Generic;
using System.Linq;
using WriteSysDao.WriteSent;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysBll.StuSentLibSearch
{
    /// <summary>
    /// 开头搜索算法
    /// </summary>
    public class StartWordSearchBll : SearchLibInterface
    {
        
        public int SearchSentLib(string sent, int matchSum, int TopCount, List<int?> themeList, out string pMsg, out List<MatchSent> memSentList)
        {
            pMsg = "";
            memSentList = null;
            // The DAO is built with its parameterless constructor, so no context is passed in
            // here.
            SentLibDao mSentLibDao = new SentLibDao();

            memSentList = mSentLibDao.GetSentLibByStartWithByThemeEx(sent, themeList).ToList();            

            return 0;
        }


        public int SearchSentLib(string sent, int matchSum, int TopCount, List<int?> themeList, out string pMsg, out List<MatchSent> memSentList, PageInfo page)
        {
            pMsg = "";
            memSentList = null;
            SentLibDao mSentLibDao = new SentLibDao();

            // The page count is worked out on a copy, from the number of results.
            PageInfo pageEx = new PageInfo();
            pageEx.CurrentPage = page.CurrentPage;
            pageEx.PageSize = page.PageSize;
            pageEx.AllNum = mSentLibDao.GetSentLibByStartWithByThemeEx(sent, themeList).Count();
            
            pageEx.getAllPageNum();

            if (page.CurrentPage < 0)
            { 
                page.CurrentPage = 0;
                pageEx.CurrentPage = page.CurrentPage;
            }

            // A page past the last is pulled back to PageNum - 1 and written into the caller's
            // page object; for example PageNum 5 and CurrentPage 9 give page 4. Page 0 is never
            // changed by this check.
            if (page.CurrentPage >= pageEx.PageNum - 1 && page.CurrentPage > 0)
            {
                page.CurrentPage = pageEx.PageNum - 1;
                pageEx.CurrentPage = page.CurrentPage;
                
            }

            int skipSum = 0;//跳过的页数
            skipSum = page.CurrentPage;
            
            // The query is built again for the page itself, so with PageSize 10 and page 2, rows
            // 20 to 29 are taken.
            memSentList = mSentLibDao.GetSentLibByStartWithByThemeEx(sent, themeList).Skip(skipSum * page.PageSize).Take(page.PageSize).ToList();                    

            return 0;
        }
    }
}
