using WriteSysDao;
using WriteSysDao.WriteDict;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteDict
{
    /// <summary>
    /// 连接词分类业务逻辑功能实现
    /// </summary>
    class ConnectiveTypeBll
    {
    }
}
