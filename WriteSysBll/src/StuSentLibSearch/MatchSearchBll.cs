/*
 * Runs a sentence-library search through SentLibDao.SentCheckSearch and hands back its message and
 * matching sentences through the out parameters pMsg and memSentList. The return value does not
 * come from the search: the unpaged overload returns 0 and the paged one returns 1.
 */
using System.Collections.Generic;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using WriteSysDao.WriteSent;

namespace WriteSysBll.StuSentLibSearch
{
    public class MatchSearchBll:SearchLibInterface
    {

        public int SearchSentLib(string sent, int matchSum, int TopCount, List<int?> themeList, out string pMsg, out List<MatchSent> memSentList)
        {
            SentLibDao mMatchSearchDao = new SentLibDao();
            mMatchSearchDao.SentCheckSearch(sent,matchSum,TopCount,out pMsg,out memSentList);
            return 0;
        }

        public int SearchSentLib(string sent, int matchSum, int TopCount, List<int?> themeList, out string pMsg, out List<MatchSent> memSentList, PageInfo page)
        {
            SentLibDao mMatchSearchDao = new SentLibDao();
            mMatchSearchDao.SentCheckSearch(sent, matchSum, 5, out pMsg, out memSentList);
            return 1;
        }
    }
}
