/*
 * Data access for kind records, which are grouped under a block, and for the Titlelist rows filed
 * under a kind. Each instance holds one Entity Framework context, from DBContextManager or from
 * the caller. Writes stage one change and call SaveChanges, returning true when at least one row
 * was written. Lookups by id throw when nothing matches; the title lookups return null or 0 for an
 * empty kind. Errors are logged with the method and class name and rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.UserKindDao
{
    public class KindDao
    {
        private const string className = "KindDao";
        private WriteSysEntities DBContext;
        /// <summary>
        /// A failure in GetDBContext is swallowed and DBContext stays null, so later calls fail
        /// inside their try blocks and are logged.
        /// </summary>
        public KindDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 通过传入的上下文插入数据
        /// </summary>
        /// <param name="mDBContext"></param>
        public KindDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入栏目信息
        /// </summary>
        /// <param name="m_kind"></param>
        /// <returns></returns>
        public bool Insertkind(kind m_kind)
        {
            try
            {
                DBContext.AddTokind(m_kind);
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "Insertkind", className);
                throw exc;
            }
        }

        /// <summary>
        /// 更新栏目信息
        /// </summary>
        /// <param name="m_kind"></param>
        /// <returns></returns>
        public bool Updatekind(kind m_kind)
        {
            try
            {
                kind kind = DBContext.kind.First(p => p.kind_id == m_kind.kind_id);
                kind.kind_name = m_kind.kind_name;
                kind.kind_Visible = m_kind.kind_Visible;
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "Updatekind", className);
                throw exc;
            }
        }

        /// <summary>
        /// 删除栏目信息
        /// </summary>
        /// <param name="m_kindId"></param>
        /// <returns></returns>
        public bool Deletekind(int m_kindId)
        {
            try
            {

                kind kind = DBContext.kind.First(p => p.kind_id == m_kindId);
                DBContext.DeleteObject(kind);
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "Deletekind", className);
                throw exc;
            }
        }

        /// <summary>
        /// 根据栏目Id获得栏目信息
        /// </summary>
        /// <param name="m_kindId">栏目Id</param>
        /// <returns></returns>
        public kind GetkindById(int m_kindId)
        {
            try
            {
                IQueryable<kind> kind = DBContext.kind.Where(m => m.kind_id == m_kindId);
                return kind.First();
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "GetkindById", className);
                throw exc;
            }
        }

        /// <summary>
        /// 获得栏目信息
        /// </summary>
        /// <returns></returns>
        public IQueryable<kind> Getkind(KindFilter filter)
        {
            try
            {
                int blockid = filter.blockid;
                IQueryable<kind> kind = DBContext.kind.Where(m=>m.block_id==blockid );
                if (filter.isVisible != "")
                {
                    kind = kind.Where(m => m.kind_Visible == filter.isVisible);
                }

                return kind;
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "GetAllkind", className);
                throw exc;
            }
        }

        /// <summary>
        /// 根据栏目Id获得栏目下最新编辑文档信息
        /// </summary>
        /// <param name="kindid">栏目Id</param>
        /// <returns></returns>
        public Titlelist GetLastTitle(int kindid)
        {
            try
            {
                var title = DBContext.Titlelist.Where(t=>t.kind_id==kindid);
                if (title != null&&title.Count()>0)
                {
                    return title.OrderByDescending(m => m.title_uptime).First();
                    
                }
                else
                {
                    return null;
                }
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "GetLastTitle", className);
                throw exc;
            }
        }


        /// <summary>
        /// 根据栏目Id获得栏目下文档数量
        /// </summary>
        /// <param name="p">栏目Id</param>
        /// <returns></returns>
        public int GetTitleCount(int p)
        {

            try
            {
                var title = DBContext.Titlelist.Where(t => t.kind_id == p);
                return title.Count();
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "GetLastTitle", className);
                throw exc;
            }
        }
    }
}
