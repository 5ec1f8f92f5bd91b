/*
 * Contract for searching the student sentence library, with an optional PageInfo overload; the
 * message and matches come back through out parameters.
 */
namespace WriteSysBll.StuSentLibSearch
{
    using System.Collections.Generic;
    using WriteSysUtil;

    public interface SearchLibInterface
    {
        int SearchSentLib(string sent, int matchSum, int TopCount, List<int?> themeList, out string pMsg, out List<MatchSent> memSentList);
        int SearchSentLib(string sent, int matchSum, int TopCount, List<int?> themeList, out string pMsg, out List<MatchSent> memSentList, PageInfo page);
    }
}
