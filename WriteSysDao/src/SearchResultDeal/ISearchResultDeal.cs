/*
 * Declares four conversions of a source string by a search key, one plain and three with extra
 * keys, distances or a key list, each returning an int and the converted text through an out
 * parameter.
 */
using System;
using System.Collections.Generic;


namespace WriteSysDao.SearchResultDeal
{
    public interface ISearchResultDeal
    {
        int convertSimpleResult(String srcString, String searchKey, out String targetString);
        int convertAdvanceResult(String srcString, String searchKey, String includeKey, String excludeKey, int leftDistance, int rightDistance, out String targetString);
        int convertLimitResult(String srcString, String searchKey, String LeftKey, String rightKey, int leftDistance, int rightDistance, out String targetString);
        int convertFileResult(String srcString, List<String> searchKey, out String targetString);
    }
}
