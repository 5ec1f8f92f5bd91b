/*
 * Declares an empty SentCommentBll class with no members or behavior.
 */
using WriteSysEntity.DB;

namespace WriteSysBll.WriteWork
{
    class SentCommentBll
    {
    }
}
