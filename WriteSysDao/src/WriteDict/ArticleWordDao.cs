/*
 * Declares an empty internal class with no members; it stores nothing.
 */
using WriteSysEntity.DB;
namespace WriteSysDao.WriteDict
{
  class  ArticleWordDao
    {
    }
}
