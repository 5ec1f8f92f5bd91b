/*
 * Declares an empty internal class with no fields or methods.
 */
using WriteSysUtil;
using System.Data.Objects;
using System.Data.Entity;
using WriteSysEntity.DB;

using WriteSysDao.WriteDict;
namespace WriteSysBll.WriteDict
{
    class PronounBll
    {
    }
}
