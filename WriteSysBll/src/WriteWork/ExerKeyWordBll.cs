/*
 * Declares ExerKeyWordBll as an internal class with no members.
 */
using WriteSysDao.WriteWork;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;


namespace WriteSysBll.WriteWork
{
    class ExerKeyWordBll
    {
    }
}
