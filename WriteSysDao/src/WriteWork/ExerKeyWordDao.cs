/*
 * Declares an empty class with default internal access and no members.
 */
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using System.Linq.Expressions;

namespace WriteSysDao.WriteWork
{
    class ExerKeyWordDao
    {
    }
}
