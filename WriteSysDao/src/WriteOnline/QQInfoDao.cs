/*
 * Declares an internal class, QQInfoDao, that has no members.
 */
namespace WriteSysDao.WriteOnline
{
    class QQInfoDao
    {
    }
}
