/*
 * Reads and writes the BlogCategory table through a WriteSysEntities context, which comes from
 * DBContextManager or is passed in by the caller. Each write method queues its change on the
 * context and then calls SaveChanges. It returns false when no rows were written, and it logs any
 * exception with the method name and throws it again. The category delete also queues the
 * category's replies, read records and blogs, so all of them are saved together in one call. The
 * read methods return IQueryable, so their SQL runs only when the caller enumerates the result,
 * and the context must still be alive then.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.BlogCategoryDAO
{
    public class BlogCategoryDao
    {
        private const string className = "BlogCategoryDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// If GetDBContext throws, the exception is swallowed and DBContext stays null. The first
        /// method call then fails inside its own try, where the error is logged and thrown again.
        /// </summary>
        public BlogCategoryDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Handing in an existing context lets this DAO work on the same tracked objects as its
        /// caller.
        /// </summary>
        public BlogCategoryDao(WriteSysEntities mDBContext) {
            DBContext = mDBContext;
        }

        public bool InsertBlogCategory(BlogCategory m_BlogCategory)
        {
            try
            {
                DBContext.AddToBlogCategory(m_BlogCategory);
                // SaveChanges returns the number of state entries it wrote, so 0 means nothing
                // reached the database.
                int line = DBContext.SaveChanges();
                if (line < 1)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertBlogCategory", className);
                throw ex;
            }
        }

        public bool UpdateBlogCategory(BlogCategory m_BlogCategory)
        {
            try
            {
                // First throws when no row has this id, so a missing category goes to the catch
                // and is thrown again rather than returning false.
                var MyBlogCategory = (from p in DBContext.BlogCategory
                                      where p.BlogCategoryId == m_BlogCategory.BlogCategoryId
                                      select p).First<BlogCategory>();
                // Only CategoryName is copied from the argument, and every other field of the
                // stored row is left as it was.
                MyBlogCategory.CategoryName = m_BlogCategory.CategoryName;
                int line = DBContext.SaveChanges();
                if (line < 1)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateBlogCategory", className);
                throw ex;
            }
        }

        public bool DeleteBlogCategory(int m_BlogCategoryId)
        {
            try
            {
                //先删除所有与此分类下的博客相关的回复表，报表
                //再删除博客
                //最后删除分类表
                var DeleteBlogCategory = (from p in DBContext.BlogCategory
                                          where p.BlogCategoryId == m_BlogCategoryId
                                          select p).First<BlogCategory>();
                // Each foreach runs its query against the database. DeleteObject only marks the
                // entity, and nothing is removed until the single SaveChanges below.
                var blogrep = from b in DBContext.BlogReply
                              where b.Blog.BlogCategoryId == m_BlogCategoryId
                              select b;
                foreach (var tem in blogrep) {
                    DBContext.DeleteObject(tem);
                }
                var blogread = from b in DBContext.BlogReadInfo 
                              where b.Blog.BlogCategoryId == m_BlogCategoryId
                              select b;
                foreach (var tem in blogread)
                {
                    DBContext.DeleteObject(tem);
                }
                var blog = from b in DBContext.Blog
                                where b.BlogCategoryId == m_BlogCategoryId
                                select b;
                foreach (var tem in blog)
                {
                    DBContext.DeleteObject(tem);
                }
                DBContext.DeleteObject(DeleteBlogCategory);
                // The count covers every row marked above. For example, 2 replies, 1 read record,
                // 1 blog and the category give 5.
                int line = DBContext.SaveChanges();
                if (line < 1)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteBlogCategory", className);
                throw ex;
            }
        }
        public BlogCategory GetBlogCategoryById(int m_BlogCategoryId) 
        {
            try 
            {
                // First throws when the id does not exist, so callers get an exception and never
                // null.
                IQueryable<BlogCategory> myBlogCategory = DBContext.BlogCategory.Where(m => m.BlogCategoryId == m_BlogCategoryId);
                BlogCategory model = myBlogCategory.First<BlogCategory>();
                return model;
            } 
            catch (Exception ex) 
            {
                WriteSysLog.PrintLog(ex.Message, "GetBlogCategoryById", className);
                throw ex;
            }
        }

        public IQueryable<BlogCategory> GetAllBlogCategory(BlogCategoryFilter urRef)
        {
            try
            {
                var userid=urRef.UserId;
                int roleid=urRef.RoleId;
                // Categories are limited to the owner given by both RoleId and SysUserId in the
                // filter.
                IQueryable<BlogCategory> MyBlogCategory = DBContext.BlogCategory.Where(m => m.RoleId == roleid&&m.SysUserId==userid);
                
                // Count() sends an extra query to the database. A null or empty CategoryName adds
                // no name filter, and when the owner has no categories the empty query is returned
                // unchanged.
                if (MyBlogCategory.Count() > 0 &&
                    urRef.CategoryName != null && urRef.CategoryName != "")
                {
                    var temp = urRef.CategoryName;
                    // The name must match exactly. For example, role 2, user 7 and "Java" return
                    // only that user's categories named "Java".
                    MyBlogCategory = MyBlogCategory.Where(m => m.CategoryName == temp);
                }
                return MyBlogCategory;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllBlogCategory", className);
                throw ex;
            }
        }
    }
}
