/*
 * Maps a numeric code to a search class behind SearchLibInterface: 1 gives StartWordSearchBll, 2
 * FullTextSearchBll, 3 MatchSearchBll, and any other value gives null, which callers must check.
 */
namespace WriteSysBll.StuSentLibSearch
{
    /// <summary>
    /// 搜索句子的算法
    /// </summary>
    public class SearchLibFactory
    {
        public static SearchLibInterface getInstance(int type)
        {
            if (type == 1)
            {
                return new StartWordSearchBll();
            }
            else if (type == 2)
            {
                return new FullTextSearchBll(); 
            }
            else if (type == 3)
            {
                return new MatchSearchBll();
            }
            else
                return null;
        }    }
}
