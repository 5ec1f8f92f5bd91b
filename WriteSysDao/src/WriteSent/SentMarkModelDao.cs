/*
 * Declares an empty internal class with no members and no database access.
 */
using System.Linq.Expressions;
using WriteSysEntity.DB;
using System.Data.Objects;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteSent
{
    class SentMarkModelDao
    {
        
    }
}
