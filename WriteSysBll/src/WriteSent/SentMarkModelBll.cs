using WriteSysDao;
using WriteSysDao.WriteSent;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteSent
{
    /// <summary>
    /// 批改模型业务逻辑功能实现
    /// </summary>
    class SentMarkModelBll
    {
    }
}
