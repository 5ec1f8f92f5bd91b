/*
 * Stores and reads TypePercent rows through an Entity Framework context, which either comes from
 * DBContextManager or is supplied by the caller. AddTypePercent and UpdateTypePercent commit right
 * away with SaveChanges and report success as a bool. Every method catches its exceptions and logs
 * them through WriteSysLog with className and its own name. On failure the writes return false,
 * SelectTypePercent and SelectTypePercentAll return null, and GettypePercentByEnandUserId returns
 * an empty list, so callers must handle both null and empty.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteDict
{
    public class TypePercentDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog as the source tag, together with each method's name.
        /// </summary>
        private const string className = "TypePercentDao";
        /// <summary>
        /// 数据上下文
        /// </summary>
        private WriteSysEntities DBContext;
        /// <summary>
        /// 构造方法
        /// </summary>
        public TypePercentDao()
        {
            // If GetDBContext throws, the exception is ignored and DBContext stays null, and each
            // method's own catch then handles the resulting error.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="mDBContext">上下文</param>
        public TypePercentDao(WriteSysEntities mDBContext)
        {
            // With a shared context, SaveChanges in this class also commits any pending changes
            // that other users of the same context have staged.
            DBContext = mDBContext;
        }

        #region 配置评分
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="eg">实体</param>
        /// <returns>bool</returns>
        public bool AddTypePercent(TypePercent eg)
        {
            try
            {
                // AddObject only stages the entity, and nothing reaches the database until
                // SaveChanges runs.
                DBContext.TypePercent.AddObject(eg);
                int effectNum = DBContext.SaveChanges();
                // SaveChanges returns the count of objects written, and any count of 1 or more
                // counts as success.
                if (effectNum >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The full exception text, with its stack trace, is logged and the error is
                // reported as false instead of being rethrown.
                WriteSysLog.PrintLog(ex.ToString(), "AddTypePercent", className);
                return false;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="eg">配置实体</param>
        /// <returns>bool</returns>
        public bool UpdateTypePercent(TypePercent eg)
        {
            try
            {
                // Single throws when zero rows or more than one row match TypePercentId, which
                // ends up in the catch and returns false.
                TypePercent one = DBContext.TypePercent.Single(s => s.TypePercentId == eg.TypePercentId);
                // Only ScoresPercent is copied from eg, and every other field of the argument is
                // ignored.
                one.ScoresPercent = eg.ScoresPercent;//更新分数
                int effectNum = DBContext.SaveChanges();
                if (effectNum >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "UpdateTypePercent", className);
                return false;
            }
        }

        /// <summary>
        /// 查询
        /// percentType类型为m_1-99的
        /// </summary>
        /// <param name="one">入参是配置实体</param>
        /// <returns>配置的查询结果</returns>
        public List<TypePercent> SelectTypePercent(TypePercent one)
        {
            try
            {
                // All three fields must match: pingfenType, EnGradeId and UserId. The query is
                // deferred and runs only at ToList.
                var select = from eg in DBContext.TypePercent
                             where eg.pingfenType == one.pingfenType
                             && eg.EnGradeId == one.EnGradeId
                             && eg.UserId == one.UserId
                             select eg;
                return select.ToList();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "SelectTypePercent", className);
                // Returns null rather than an empty list, so callers must check for null.
                return null;
            }
        }

        /// <summary>
        /// 查找所有m系列
        /// </summary>
        /// <returns>m系列所有配置</returns>
        public List<TypePercent> SelectTypePercentAll(int gradeID)
        {
            try
            {
                // Filters by grade only, so rows for every user of that grade are included.
                var select = from eg in DBContext.TypePercent
                             where eg.EnGradeId == gradeID
                             select eg;
                // Distinct compares whole entity rows. The ordering is applied after it because
                // LINQ to Entities does not keep an OrderBy that comes before Distinct.
                select = select.Distinct();
                var select2 = from p in @select
                              orderby p.pingfenType descending
                              select p;
                // Yields the rows sorted from the highest pingfenType value to the lowest.
                return select2.ToList();

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "SelectTypePercentAll", className);
                return null;
            }
        }

        /// <summary>
        /// 根据年纪与教师编号检索评分类型
        /// </summary>
        /// <param name="EngradeId">年级</param>
        /// <param name="teaId">教师id</param>
        /// <returns></returns>
        public List<TypePercent> GettypePercentByEnandUserId(int EngradeId, int teaId)
        {
            try
            {
                var select = from tp in this.DBContext.TypePercent
                             where tp.EnGradeId == EngradeId && tp.UserId == teaId
                             select tp;

                // No ordering is applied, so rows come back in whatever order the database returns
                // them.
                return select.Distinct().ToList();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GettypePercentByEnandUserId", className);
                // Unlike the other queries, a failure here gives an empty list, so callers cannot
                // tell an error from "no rows".
                return new List<TypePercent>();
            }
        }
        #endregion

    }
}
