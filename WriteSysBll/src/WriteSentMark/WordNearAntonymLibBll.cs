/*
 * Declares an internal class that holds only an empty constructor and nothing else.
 */
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysDao.WriteSentMark;
using WriteSysUtil;

namespace WriteSysBll.WriteSentMark
{
    class WordNearAntonymLibBll
    {
        public WordNearAntonymLibBll()
        {

        }
    }
}
