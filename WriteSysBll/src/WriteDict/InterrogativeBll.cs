/*
 * Declares an internal class with no fields, methods or constructors.
 */
using WriteSysEntity.DB;
using WriteSysDao.WriteDict;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysDao.WriteDocument;
namespace WriteSysBll.WriteDict
{
    class InterrogativeBll
    {
    }
}
