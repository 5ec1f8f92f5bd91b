/*
 * Declares an internal class whose only member is an empty constructor.
 */
using System.Linq.Expressions;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteDict
{
    class WordDeformationRuleDao
    {
        public WordDeformationRuleDao()
        {
        }
    }
}
