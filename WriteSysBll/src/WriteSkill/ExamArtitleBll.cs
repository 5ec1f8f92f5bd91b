using WriteSysDao;
using WriteSysDao.WriteSkill;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteSkill
{
    /// <summary>
    /// 题库参考文章业务逻辑功能实现
    /// </summary>
    class ExamArtitleBll
    {
    }
}
