/*
 * Forwards create, update, delete and search calls for WriteModel records to WriteModelDao,
 * creating a new DAO over this object's WriteSysEntities context on each call. Every method passes
 * its arguments through unchanged. On any exception it logs the message under a method label with
 * the class name and returns false for writes or null for reads. The search methods differ only in
 * which DAO query they pick: article type plus theme, category ID, content and meaning strings, or
 * a category combined with those strings.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysDao.WriteExercise;


namespace WriteSysBll.WriteExercise
{
    public class WriteModelBll
    {
        private const string className = "WriteModelBll";
        /// <summary>
        /// Shared by every WriteModelDao this instance builds; it stays null when the parameterless
        /// constructor's lookup throws.
        /// </summary>
        private WriteSysEntities DBContext;
        public WriteModelBll()
        {
            // A failed context lookup is swallowed silently, so the object is still created with a
            // null context.
            try { DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext(); }
            catch (Exception) { }
        }

        public WriteModelBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

     //添加个人范文模板
        public bool InsertWriteModel(WriteModel m_WriteModel)
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                // Returns the DAO's success flag rather than an ID. False also covers any
                // exception caught below.
                return writemodeldao.InsertWriteModel(m_WriteModel);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "InsertWriteModel", className); return false; }
        }

          //跟新个人范文模板
        public bool UpdateWriteModel(WriteModel m_WriteModel)
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                // The flag comes straight from the DAO; a thrown exception is logged and also
                // reported as false.
                return writemodeldao.UpdateWriteModel(m_WriteModel);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "UpdateWriteModel", className); return false; }
        }

        //按照用户Id删除范文模板
        public bool DeleteWriteModelByUserId(int m_UserId)
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                // Deletes by user ID in a single DAO call, as opposed to DeleteWriteModel, which
                // deletes one template by its own ID.
                return writemodeldao.DeleteWriteModelByUserId(m_UserId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "DeleteWriteModelByUserId", className); return false; }
        }

          //按照范文模板Id删除范文模板
        public bool DeleteWriteModel(int m_WriteModelId)
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                return writemodeldao.DeleteWriteModel(m_WriteModelId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "DeleteWriteModel", className); return false; }
        }

          //按照范文模板Id检索
        public WriteModel GetWriteModelById(int m_WriteModelId)
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                // Null covers both a caught exception and a null result from the DAO for this ID.
                return writemodeldao.GetWriteModelById(m_WriteModelId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetWriteModelById", className); return null; }
        }

           //按照用户Id检索范文模板
        public IQueryable<WriteModel> GetWriteModelByUserId(int m_UserId)
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                return writemodeldao.GetWriteModelByUserId(m_UserId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetWriteModelByUserId", className); return null; }
        }

          //检索所有
        public IQueryable<WriteModel> GetAllWriteModel()
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                // If the DAO's query is deferred, errors raised during the caller's enumeration
                // happen outside this try and are not logged here.
                return writemodeldao.GetAllWriteModel();
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetAllWriteModel", className); return null; }
        }

        //按照条件检索范文模板：文章类型+主题
        public IQueryable<WriteModel> GetAllWriteModel(int m_ArticleTypeID, int m_ThemeId)
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                // Overload taking article type and theme IDs. It logs under the same
                // GetAllWriteModel label as the parameterless version, so log entries do not tell
                // the two apart.
                return writemodeldao.GetAllWriteModel(m_ArticleTypeID, m_ThemeId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetAllWriteModel", className); return null; }
        }

        //按照标签检索
        public IQueryable<WriteModel> GetAllWriteModelByCategoryID(int m_ThemeId)
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                // The argument m_ThemeId is forwarded as the category ID for the DAO's category
                // query.
                return writemodeldao.GetAllWriteModelByCategoryID(m_ThemeId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetAllWriteModel", className); return null; }
        }


        //按照条件检索范文模板：文章类型+主题
        public IQueryable<WriteModel> GetWriteModelByCondition(int m_ArticleTypeID, int m_ThemeId)
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                // Takes the same two IDs as the GetAllWriteModel overload above but goes through
                // the DAO's GetWriteModelByCondition, a separate DAO method.
                return writemodeldao.GetWriteModelByCondition(m_ArticleTypeID, m_ThemeId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetWriteModelByCondition", className); return null; }
        }

        //按照条件检索范文模板：内容+释义
        public IQueryable<WriteModel> GetWriteModelByStringCondition(string modelContent, string modelMeaning)
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                // Both strings are forwarded as given, with no trimming or null check at this
                // level.
                return writemodeldao.GetWriteModelByStringCondition(modelContent, modelMeaning);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetWriteModelByStringCondition", className); return null; }
        }

        public IQueryable<WriteModel> GetWriteModelByConditionOrCategoryID(int CategoryID, string modelContent, string modelMeaning)
        {
            try
            {
                WriteModelDao writemodeldao = new WriteModelDao(DBContext);
                // Sends the category ID and both strings to one DAO query. Failures are logged
                // under the GetWriteModelByStringCondition label.
                return writemodeldao.GetWriteModelByConditionOrCategoryID(CategoryID, modelContent, modelMeaning);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetWriteModelByStringCondition", className); return null; }
        }
    }
}
