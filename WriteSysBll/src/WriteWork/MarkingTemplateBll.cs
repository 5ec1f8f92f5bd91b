/*
 * Forwards add, change, delete, list and duplicate-check calls for marking templates to
 * MarkingTemplateDao over one shared WriteSysEntities context. The context comes from
 * DBContextManager or a caller, and each method builds a fresh DAO over it. Four methods catch
 * exceptions, log e.ToString() with the method name and className, and return false or null.
 * CheckIfRepeat instead lets its exception reach the caller, so callers of that method must handle
 * errors themselves.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysDao.WriteWork;
using WriteSysUtil;



namespace WriteSysBll.WriteWork
{
    public class MarkingTemplateBll
    {
        const string className = "MarkingTemplateBll";
        WriteSysEntities DBContext;

        /// <summary>
        /// A failure in GetDBContext is swallowed, leaving DBContext null.
        /// </summary>
        public MarkingTemplateBll() { try { DBContext = DBContextManager.GetDBContext(); }catch(Exception ) { } }
        /// <summary>
        /// Stores the caller's context unchecked so this object can share it with others.
        /// </summary>
        public MarkingTemplateBll(WriteSysEntities mDBContext) { DBContext = mDBContext; }
        /// <summary>
        /// 添加模板
        /// </summary>
        /// <param name="markTemplate"></param>
        /// <returns></returns>
        public bool InsertMarkTemplate(MarkingTemplate markTemplate)
        {
            try
            {
                MarkingTemplateDao mtDao = new MarkingTemplateDao(DBContext);
                bool isSuccess = mtDao.InsertMarkTemplate(markTemplate);
                return isSuccess;
            }catch(Exception e)
            {
                // e.ToString() records the stack trace and inner exceptions along with the
                // message.
                WriteSysLog.PrintLog(e.ToString(), "InsertMarkTemplate", className);
                return false;
            }
        }
        /// <summary>
        /// 修改模板
        /// </summary>
        /// <param name="markTemplate"></param>
        /// <returns></returns>
        public bool UpdateMarkTemplate(MarkingTemplate markTemplate)
        {
            try
            {
                MarkingTemplateDao mtDao = new MarkingTemplateDao(DBContext);
                bool isSuccess = mtDao.UpdateMarkTemplate(markTemplate);
                return isSuccess;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "UpdateMarkTemplate", className);
                return false;
            }
        }
        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="markTemplateId"></param>
        /// <returns></returns>
        public bool DeleteMarkTemplate(int markTemplateId)
        {
            try
            {
                MarkingTemplateDao mtDao = new MarkingTemplateDao(DBContext);
                bool isSuccess = mtDao.DeleteMarkTemplate(markTemplateId);
                return isSuccess;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "DeleteMarkTemplate", className);
                return false;
            }
        }
        /// <summary>
        /// 获取模板列表
        /// </summary>
        /// <param name="TeacId"></param>
        /// <returns></returns>
        public IQueryable<MarkingTemplate> GetMarkingTemplateById(int TeacId)
        {
            try
            {
                MarkingTemplateDao mtDao = new MarkingTemplateDao(DBContext);
                IQueryable<MarkingTemplate> list = mtDao.GetMarkingTemplateById(TeacId);
                return list;
            }
            catch (Exception e)
            {
                // null marks a caught exception; errors deferred until the caller enumerates the
                // query are not logged here.
                WriteSysLog.PrintLog(e.ToString(), "GetMarkingTemplateById", className);
                return null;
            }
        }
        /// <summary>
        /// 添加前先判断是否重复
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool CheckIfRepeat(string temp)
        {
            try
            {
                MarkingTemplateDao mtDao = new MarkingTemplateDao(DBContext);
                // The DAO's boolean is returned as is; which value means a duplicate is decided by
                // MarkingTemplateDao.
                bool isSuccess = mtDao.CheckIfRepeat(temp);
                return isSuccess;
            }
            catch (Exception e)
            {
                // Nothing is logged here, so the exception reaches the caller instead of becoming
                // a fallback value.
                throw e;
            }
        }

        
    }
}
