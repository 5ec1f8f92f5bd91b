/*
 * Declares an empty internal class with no members.
 */
using WriteSysUtil;

namespace WriteSysDao.WriteExercise
{
    class EntireMarkModelDao
    {
    }
}
