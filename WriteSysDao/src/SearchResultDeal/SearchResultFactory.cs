/*
 * Maps a search type code to its result handler: 1 gives exact, 2 vague, 3 regex and 4 rule. Any
 * other code returns null, which callers must check before use.
 */
namespace WriteSysDao.SearchResultDeal
{
    public class SearchResultFactory
    {
        public static ISearchResultDeal getInstance(int type)
        {
            if (type == 1) 
            {
                return new ExactSearchResultDeal();
            }
            if (type == 2)
            {
                return new VagueSearchResultDeal();
            }
            if (type == 3)
            {
                return new RegexSearchResultDeal();
            }
            if (type == 4)
            {
                return new RuleSearchResultDeal();
            }
            return null;
        }
    }
}
