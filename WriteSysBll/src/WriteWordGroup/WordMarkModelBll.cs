using WriteSysUtil;
using System.Data.Objects;
using System.Data.Entity;
using WriteSysEntity.DB;

using WriteSysDao.WriteWordGroup;

namespace WriteSysBll.WriteWordGroup
{
    /// <summary>
    /// This class has no members.
    /// </summary>
    class WordMarkModelBll
    {
    }
}
