/*
 * Maps a search type code to a new ICorpusSearch object: 1 for exact, 2 for vague, 3 for regular
 * expression and 4 for rule search, with each call creating a fresh instance.
 */
namespace WriteSysDao.WriteSearch
{
    public class SearchFactory
    {
        public static ICorpusSearch getInstance(int type )
        {
            // 1 等于精确匹配
            // 2 等于模糊匹配
            // 3 等于正则表达式匹配
            // 4 等于规则
            if (type == 1)
            {
                return new CorpusExactSearchDao();
            }
            else if (type == 2)
            {
                return new CorpusVagueSearchDao();
            }
            else if (type == 3)
            {
                return new CorpusRegexSearchDao();
            }
            else if(type == 4)
            {
                return new CorpusRuleSearchDao();
            }
            // Any other code, such as 0 or 5, yields null, so callers must check the result before
            // use.
            return null;
        }
    }
}
