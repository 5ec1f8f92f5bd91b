/*
 * Adds, edits, deletes and lists ThemeType rows through a WriteSysEntities context that the caller
 * must pass to the only constructor. Writes stage a change and call SaveChanges, returning true
 * when at least one entry was written. Update and delete first load the row by ThemeTypeId with
 * First, which throws when the row is absent. Every failure is logged through WriteSysLog and
 * rethrown, and the listing by ThemeId returns a query that has not yet run.
 */
using System;
using System.Linq;

#region 注释
/*
 题材类型数据访问实现类
 */
#endregion

namespace WriteSysDao.ThemeDocument
{
    using WriteSysEntity.DB;
    using WriteSysUtil;

    /// <summary>
    /// 题材类型数据访问实现类
    /// </summary>
    public class FunThemeTypeDao
    {
        private const string className = "ThemeTypeDao";

        /// <summary>
        /// Only the constructor sets this, and since there is no parameterless constructor the
        /// class never obtains a context of its own.
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mDBContext">数据上下文</param>
        public FunThemeTypeDao(WriteSysEntities mDBContext) 
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 添加题材类型
        /// </summary>
        /// <param name="m_ThemeType">题材类型</param>
        /// <returns>是否成功</returns>
        public bool InsertThemeType(ThemeType m_ThemeType)
        {
            try
            {
                this.DBContext.AddToThemeType(m_ThemeType);
                int i = this.DBContext.SaveChanges();
                if (i < 1) return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertThemeType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 修改题材类型
        /// </summary>
        /// <param name="m_ThemeType">题材类型</param>
        /// <returns>是否成功</returns>
        public bool UpdateThemeType(ThemeType m_ThemeType)
        {
            try
            {
                // The stored row is loaded and tracked, then only ThemeId and ThemeTypeText are
                // copied onto it, so any other property set on m_ThemeType has no effect.
                ThemeType themeType = this.DBContext.ThemeType.Where(p => p.ThemeTypeId == m_ThemeType.ThemeTypeId).First();
                themeType.ThemeId = m_ThemeType.ThemeId;
                themeType.ThemeTypeText = m_ThemeType.ThemeTypeText;
                int i = this.DBContext.SaveChanges();
                if (i < 1) return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateThemeType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除题材类型
        /// </summary>
        /// <param name="m_ThemeTypeId">题材类型编号</param>
        /// <returns>是否成功</returns>
        public bool DeleteThemeType(int m_ThemeTypeId)
        {
            try
            {
                // A missing id makes First throw InvalidOperationException, which is logged and
                // rethrown instead of returning false.
                ThemeType themeType = this.DBContext.ThemeType.Where(p => p.ThemeTypeId == m_ThemeTypeId).First();
                this.DBContext.DeleteObject(themeType);
                int i = this.DBContext.SaveChanges();
                if (i < 1) return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteThemeType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据题材编号获取题材类型列表
        /// </summary>
        /// <param name="m_themeId">题材编号</param>
        /// <returns>题材类型列表</returns>
        public IQueryable<ThemeType> GetThemeTypeByThemeId(int m_themeId)
        {
            try
            {
                // This is a deferred query that runs when the caller enumerates it, so errors at
                // that point are not logged here.
                var query = from m in this.DBContext.ThemeType
                            where m.ThemeId == m_themeId
                            select m;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetThemeTypeByThemeId", className);
                throw ex;
            }
        }
    }
}
