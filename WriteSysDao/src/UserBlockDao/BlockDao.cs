/*
 * Manages blocks (专栏) and reads figures about the posts filed under them, through an Entity
 * Framework object context obtained from DBContextManager or passed in by the caller. The data
 * forms a chain: a block has kinds, a kind has Titlelist posts, and a post has replylist entries.
 * Deleteblock walks that chain top-down to remove everything under a block before the block
 * itself. Getblock builds a query step by step from a BlockFilter, and the post queries reach a
 * block through each post's kind. Errors are logged with WriteSysLog and rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.UserBlockDao
{
    public class BlockDao
    {
        private const string className = "BlockDao";

        private WriteSysEntities DBContext;

        /// <summary>
        /// A failure in GetDBContext is swallowed here, leaving DBContext null for the later calls,
        /// which then fail inside their own try blocks.
        /// </summary>
        public BlockDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public BlockDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 添加专栏
        /// </summary>
        /// <param name="m_block"></param>
        /// <returns></returns>
        public bool Insertblock(block m_block)
        {
            try
            {
                DBContext.AddToblock(m_block);

                int num = DBContext.SaveChanges();
                if (num >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Insertblock", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新专栏
        /// </summary>
        /// <param name="m_block"></param>
        /// <returns></returns>
        public bool Updateblock(block m_block)
        {
            try
            {
                // Only block_name and block_Visible are copied onto the loaded row; other fields
                // of m_block, such as RoleId or SysUserId, are not applied.
                block updateblock = (from p in DBContext.block where p.block_id == m_block.block_id select p).First();
                updateblock.block_name = m_block.block_name;
                updateblock.block_Visible = m_block.block_Visible;
                int num = DBContext.SaveChanges();
                if (num >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Updateblock", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除专栏
        /// </summary>
        /// <param name="m_blockId"></param>
        /// <returns></returns>
        public bool Deleteblock(int m_blockId)
        {
            try
            {
                // Each nested query runs while the one around it is being enumerated, and the
                // objects are only marked deleted here; nothing reaches the database until the
                // single SaveChanges below.
                var kindlist = from k in DBContext.kind where k.block_id == m_blockId select k;
                foreach (var kind in kindlist)
                {
                    var tilelist = from k in DBContext.Titlelist where k.kind_id == kind.kind_id select k;
                    foreach (var ti in tilelist)
                    {
                        var replylist = from k in DBContext.replylist where k.title_id == ti.title_id select k;
                        foreach (var r in replylist)
                        {
                            // Replies are marked first, then their post, then the kind, so
                            // children are always marked before the rows they point to.
                            DBContext.DeleteObject(r);
                        }
                        DBContext.DeleteObject(ti);
                    }
                    DBContext.DeleteObject(kind);
                }


                // First throws if the block ID does not exist, which skips SaveChanges and is
                // logged and rethrown by the catch.
                block deleteblock = (from p in DBContext.block where p.block_id == m_blockId select p).First();

                DBContext.DeleteObject(deleteblock);

                // When nothing else is pending, num counts every deleted reply, post, kind and the
                // block, so a block with 2 kinds, 3 posts and 5 replies gives 11.
                int num = DBContext.SaveChanges();
                if (num >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Deleteblock", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据ID查询专栏对象
        /// </summary>
        /// <param name="m_blockId"></param>
        /// <returns></returns>
        public block GetblockById(int m_blockId)
        {
            try
            {
                IQueryable<block> block_list = from m in DBContext.block where m.block_id == m_blockId select m;

                return block_list.First();

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetblockById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取专栏列表
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public IQueryable<block> Getblock(BlockFilter filter)
        {
            try
            {
                // Zero roleid means no owner filter; otherwise both role and user must match, even
                // when userid is 0.
                int roleid = filter.roleid;
                int userid = filter.userid;
                IQueryable<block> block_list = from m in DBContext.block select m;

                if (roleid != 0)
                {
                    block_list = block_list.Where(m => m.RoleId == roleid).Where(m => m.SysUserId == userid);
                }

                // Only an empty string skips the visibility filter; any other value, null
                // included, is compared against block_Visible.
                if (filter.isVisible != "")
                {
                    block_list = block_list.Where(m => m.block_Visible == filter.isVisible);
                }

                // Name filtering is exact equality and is skipped for null or empty names.
                if (filter.block_name != null && filter.block_name != "")
                {
                    block_list = block_list.Where(m => m.block_name == filter.block_name);
                }


                // The query is returned unexecuted, so the caller can add ordering or paging
                // before it runs.
                return block_list;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllblock", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取方块下最后发表的帖子
        /// </summary>
        /// <param name="blockid"></param>
        /// <returns></returns>
        public Titlelist GetLastTitle(int blockid)
        {
            try
            {
                // Posts are tied to a block only through their kind, so they are found by the
                // block_id of that kind.
                IQueryable<Titlelist> title_list = from t in DBContext.Titlelist where t.kind.block_id == blockid select t;
                // Count runs one query and the ordered First a second one; when the block has no
                // posts the method falls through to return null.
                if (title_list != null && title_list.Count() > 0)
                {
                    // The newest title_uptime wins; when two posts share the same time, which one
                    // comes first is left to the database.
                    return title_list.OrderByDescending(m => m.title_uptime).First();
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetLastTitle", className);
                throw ex;
            }
            return null;
        }

        /// <summary>
        /// 获取方块下的总发帖数
        /// </summary>
        /// <param name="blockid"></param>
        /// <returns></returns>
        public int GetTitleCount(int blockid)
        {
            try
            {
                IQueryable<Titlelist> title_list = from t in DBContext.Titlelist where t.kind.block_id == blockid select t;
                // Counts the same kind-linked posts that GetLastTitle looks at, without loading
                // them.
                return title_list.Count();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetLastTitle", className);
                throw ex;
            }
        }
    }
}
