/*
 * Declares an internal class holding no state and offering nothing beyond an empty public
 * constructor.
 */
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteDict
{
    /// <summary>
    /// ConnectiveTypeDao
    /// </summary>
    class ConnectiveTypeDao
    {
        #region 构造方法
        public ConnectiveTypeDao()
        {
        }

        #endregion

    }
}
