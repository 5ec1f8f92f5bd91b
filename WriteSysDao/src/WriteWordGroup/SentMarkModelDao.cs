/*
 * Declares an empty internal class in the WriteWordGroup namespace, with no members.
 */
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteWordGroup
{
    class SentMarkModelDao
    {
    }
}
