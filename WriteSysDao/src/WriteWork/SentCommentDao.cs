/*
 * Declares an empty internal class with no fields or methods.
 */
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;


namespace WriteSysDao.WriteWork
{
    class SentCommentDao
    {
    }
}
