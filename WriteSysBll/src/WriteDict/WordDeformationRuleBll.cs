using WriteSysDao;
using WriteSysDao.WriteDict;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteDict
{
    /// <summary>
    /// 词的变形规则业务逻辑功能实现
    /// </summary>
    class WordDeformationRuleBll
    {
    }
}
