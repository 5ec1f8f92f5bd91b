/*
 * Declares an internal class with no members, so it holds no state or behavior.
 */
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysDao.WriteDict
{
    class InterrogativeDao
    {
    }
}
