/*
 * Declares an internal class with only an empty constructor and no members.
 */
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysDao.WriteExercise;
using WriteSysUtil;

namespace WriteSysBll.WriteExercise
{
    class EntireMarkModelBll
    {
        public EntireMarkModelBll()
        {

        }
    }
}
