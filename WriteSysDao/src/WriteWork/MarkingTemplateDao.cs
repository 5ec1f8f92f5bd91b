/*
 * Manages MarkingTemplate rows for teacher users through an Entity Framework context held in
 * DBContext, obtained from DBContextManager or passed in. Lookup by SysUserId returns an
 * unexecuted query. Insert, update and delete each call SaveChanges at once and return true when
 * at least one entry was written. CheckIfRepeat tells whether a template with exactly the given
 * content already exists, which a caller can test before inserting. Failures are logged with the
 * full exception text and rethrown, except in CheckIfRepeat, which rethrows without logging.
 */
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System;
using WriteSysUtil;

namespace WriteSysDao.WriteWork
{
    public class MarkingTemplateDao
    {
        #region 属性变量声明
        /// <summary>
        /// 获取DB context对象
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        private const string className = "MarkingTemplateDao";

        #endregion
        #region 构造方法
        public MarkingTemplateDao()
        {
            try
            {
                // A failure here is discarded and leaves DBContext null; the first method call
                // then throws and is logged.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {

            }
        }

        public MarkingTemplateDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #endregion

        /// <summary>
        /// 根据教师ID查询批阅模板
        /// </summary>
        /// <param name="TeacId">教师用户ID</param>
        public IQueryable<WriteSysEntity.DB.MarkingTemplate> GetMarkingTemplateById(int TeacId)
        {
            try
            {
                // Filters on SysUserId, so it returns every template of that user, or an empty
                // result, rather than one row; the query runs only when enumerated, outside this
                // try block.
                return from mt in DBContext.MarkingTemplate
                       where mt.SysUserId == TeacId
                       select mt;
            }
            catch (Exception e)
            {
                // e.ToString() logs the exception type and stack trace as well as the message.
                WriteSysLog.PrintLog(e.ToString(), "GetMarkingTemplateById", className);
                throw e;
            }
        }

        #region 插入批阅模板
        /// <summary>
        /// 新建批阅模板
        /// </summary>
        public bool InsertMarkTemplate(MarkingTemplate markTemplate)
        {
            try
            {
                // Adds through the MarkingTemplate object set; the row is written by SaveChanges
                // below.
                DBContext.MarkingTemplate.AddObject(markTemplate);
                int difference = DBContext.SaveChanges();
                if (difference >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "InsertMarkTemplate", className);
                throw e;
            }
        }
        #endregion

        #region 修改批阅模板
        /// <summary>
        /// 修改批阅模板
        /// </summary>
        public bool UpdateMarkTemplate(MarkingTemplate markingTemplate)
        {
            try
            {
                // Throws if no template has this id; only MarkingTemplateContent is copied from
                // the argument, while ModifyDate is set from the local clock, not taken from it.
                MarkingTemplate Model = DBContext.MarkingTemplate.First(op => op.MarkingTemplateId == markingTemplate.MarkingTemplateId);//ID
                Model.MarkingTemplateContent = markingTemplate.MarkingTemplateContent;
                Model.ModifyDate = DateTime.Now;//变化时间

                int difference = DBContext.SaveChanges();
                if (difference >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "UpdateMarkTemplate", className);
                throw e;
            }
        }
        #endregion

        #region 删除批阅模板
        /// <summary>
        /// 删除批阅模板
        /// </summary>
        public bool DeleteMarkTemplate(int markingTemplateId)
        {
            try
            {
                // The row is loaded first because DeleteObject works on a tracked entity; a
                // missing id makes First throw.
                MarkingTemplate Model = DBContext.MarkingTemplate.First(op => op.MarkingTemplateId == markingTemplateId);
                DBContext.MarkingTemplate.DeleteObject(Model);
                int difference = DBContext.SaveChanges();
                if (difference >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "DeleteMarkTemplate", className);
                throw e;
            }
        }
        #endregion
        #region 批阅模板插入重复性检查
        /// <summary>
        /// 批阅模板插入重复性检查
        /// </summary>
        public bool CheckIfRepeat(string temp)
        {
            try
            {
                var value = from m in DBContext.MarkingTemplate
                            where m.MarkingTemplateContent == temp
                            select m;
                // Distinct cannot turn a non-empty result empty, so the check depends only on
                // whether any row's content equals temp, e.g. a stored "Good" matches "Good" but
                // not "Very good"; true means a duplicate exists.
                value = value.Distinct();
                if (value.Count() != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception e)
            {
                // Unlike the other methods here, rethrows without writing to WriteSysLog.
                throw e;
            }
        }
        #endregion
    }
}
