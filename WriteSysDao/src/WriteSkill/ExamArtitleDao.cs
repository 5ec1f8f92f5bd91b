/*
 * Declares an empty internal class in the WriteSkill namespace, with no members.
 */
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects;
using WriteSysUtil;

namespace WriteSysDao.WriteSkill
{
    class ExamArtitleDao
    {
    }
}
