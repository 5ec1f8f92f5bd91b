/*
 * Stores and searches writing model records through one Entity Framework context held per
 * instance, either obtained from DBContextManager or passed in. Insert, update and the two delete
 * methods load or add entities in that context and commit with a single SaveChanges, reporting
 * true when at least one entry was written. The search methods start from the whole WriteModel set
 * and add a Where filter only for each argument that is set. They return deferred queries that run
 * when the caller enumerates them, after the method's try block has ended. Failures caught inside
 * each method are logged with the exception message and rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using System.Data;

namespace WriteSysDao.WriteExercise
{
    public class WriteModelDao
    {
        /// <summary>
        /// Source name passed to WriteSysLog with each logged failure.
        /// </summary>
        private const string className = "WriteModelDao";
        //取得数据库上下文
        private WriteSysEntities DBContext;
        /// <summary>
        /// A failure in GetDBContext is swallowed and leaves DBContext null, so each method then
        /// throws on first use and logs that exception instead.
        /// </summary>
        public WriteModelDao()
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
        /// A shared context lets these writes and other DAOs' pending changes commit in the same
        /// SaveChanges call.
        /// </summary>
        public WriteModelDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        /// <summary>
        /// 插入一个写作模块
        /// </summary>
        /// <param name="m_WriteModel">写作模块实体</param>
        /// <returns>成功与否:成功返回true，失败返回false</returns>
        public bool InsertWriteModel(WriteModel m_WriteModel)
        {
            try
            {
                // AddToWriteModel queues the entity as Added; the row and any key generated by the
                // database exist only after SaveChanges succeeds.
                DBContext.AddToWriteModel(m_WriteModel);
                int result = DBContext.SaveChanges();
                // SaveChanges counts every entry it wrote, so any value of one or more is reported
                // as success.
                if (result < 1)
                    return false;
                else return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWriteModel", className);
                throw ex;
            }
        }
        /// <summary>
        /// 修改一个写作模块
        /// </summary>
        /// <param name="m_WriteModel">写作模块实体</param>
        /// <returns>成功与否:成功返回true，失败返回false</returns>
        public bool UpdateWriteModel(WriteModel m_WriteModel)
        {
            try
            {
                // First throws when no record has this ID, so updating a missing model ends in a
                // logged exception rather than false.
                WriteModel originalmodel = DBContext.WriteModel.First(p => p.WriteModelID == m_WriteModel.WriteModelID);
                // Seven fields are copied from the argument; WriteModelID and SysUserID on the
                // stored record keep their existing values.
                originalmodel.ArticleTypeID = m_WriteModel.ArticleTypeID;
                originalmodel.ThemeID = m_WriteModel.ThemeID;
                originalmodel.ModelContent = m_WriteModel.ModelContent;
                originalmodel.ModelMeaning = m_WriteModel.ModelMeaning;
                originalmodel.ModelDesc = m_WriteModel.ModelDesc;
                originalmodel.ModelMem = m_WriteModel.ModelMem;
                originalmodel.RecTime = m_WriteModel.RecTime;
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                else return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWriteModel", className);
                throw ex;
            }
        }
        /// <summary>
        /// 删除写作模块
        /// </summary>
        /// <param name="m_WriteModelId">写作模块id</param>
        /// <returns>成功与否:成功返回true，失败返回false</returns>
        public bool DeleteWriteModel(int m_WriteModelId)
        {
            try
            {
                WriteModel model = DBContext.WriteModel.First(p => p.WriteModelID == m_WriteModelId);
                // DeleteObject marks the tracked entity as Deleted; the row is removed only by the
                // SaveChanges below.
                DBContext.DeleteObject(model);
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                else return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWriteModel", className);
                throw ex;
            }
        }
        //对应用户删除
        public bool DeleteWriteModelByUserId(int m_UserId)
        {
            try
            {
                // Every template owned by this user is deleted; a user with none throws.
                WriteModel model = DBContext.WriteModel.First(p => p.SysUserID == m_UserId);
                // ToList loads all of the user's models before the loop, so marking each one
                // deleted does not disturb a query that is still being read.
                foreach (WriteModel item in DBContext.WriteModel.Where(p => p.SysUserID == m_UserId).ToList())
                    DBContext.DeleteObject(item);
                // A single SaveChanges removes all marked rows together; a user with three models
                // gives a count of at least 3, so the method returns true.
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                else return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWriteModelByUserId", className);
                throw ex;
            }
        }
        /// <summary>
        /// 根据写作模块ID取得写作范文
        /// </summary>
        /// <param name="m_WriteModelId">写作模块id</param>
        public WriteModel GetWriteModelById(int m_WriteModelId)
        {
            try
            {
                // The filtered query runs at First, which throws when the ID is unknown instead of
                // returning null.
                var x = DBContext.WriteModel.Where(m => m.WriteModelID == m_WriteModelId);
                var result = x.First();
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWriteModelById", className);
                throw ex;
            }
        }
        //关联到所属用户
        public IQueryable<WriteModel> GetWriteModelByUserId(int m_UserId)
        {
            try
            {
                // Deferred query; an unknown user gives an empty sequence, not an exception,
                // unlike DeleteWriteModelByUserId.
                var x = DBContext.WriteModel.Where(m => m.SysUserID == m_UserId);
                return x;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWriteModelByUserId", className);
                throw ex;
            }
        }
        /// <summary>
        /// 取得所有的写作范文
        /// </summary>
        /// <returns>返回实现了IQueryable<WriteModel>接口的对象</returns>
        public IQueryable<WriteModel> GetAllWriteModel()
        {
            try
            {
                // Returns the whole set unfiltered; rows are fetched only when the caller
                // enumerates the query, and DBContext must still be open at that point.
                var result = from m in DBContext.WriteModel
                             select m;

                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWriteModel", className);
                throw ex;
            }
        }
        /// <summary>
        /// 搜索
        /// </summary>
        /// <returns>返回实现了IQueryable<WriteModel>接口的对象</returns>
        public IQueryable<WriteModel> GetAllWriteModel(int m_ArticleTypeID, int m_ThemeId)
        {
            try
            {
                // Both filters always apply and neither has a wildcard value, unlike
                // GetWriteModelByCondition.
                var result = from m in DBContext.WriteModel
                             where m.ArticleTypeID == m_ArticleTypeID && m.ThemeID == m_ThemeId
                             select m;

                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWriteModel", className);
                throw ex;
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <returns>返回实现了IQueryable<WriteModel>接口的对象</returns>
        public IQueryable<WriteModel> GetAllWriteModelByCategoryID(int m_ThemeId)
        {
            try
            {
                // The single argument is compared against ThemeID; article type is not filtered.
                var result = from m in DBContext.WriteModel
                             where m.ThemeID == m_ThemeId
                             select m;

                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWriteModel", className);
                throw ex;
            }
        }
        /// <summary>
        /// 根据条件取范文
        /// </summary>
        /// <returns>返回实现了IQueryable<WriteModel>接口的对象</returns>
        public IQueryable<WriteModel> GetWriteModelByCondition(int m_ArticleTypeID, int m_ThemeId)
        {
            try
            {
                // Each Where below narrows the same deferred query, so the filters that are added
                // combine with AND, and only one database query runs when the result is
                // enumerated.
                IQueryable<WriteModel> result = null;
                result = from m in DBContext.WriteModel
                         select m;
                // -1 acts as a wildcard: (3, -1) returns every model with ArticleTypeID 3 in any
                // theme, and (-1, -1) returns all models.
                if (m_ArticleTypeID != -1)
                {
                    result = result.Where(myResult => myResult.ArticleTypeID == m_ArticleTypeID);
                }
                if (m_ThemeId != -1)
                {
                    result = result.Where(myResult => myResult.ThemeID==m_ThemeId);
                }

                return result;
            }
            catch (Exception ex)
            {
                // Failures from this method are logged under the name GetAllWriteModel.
                WriteSysLog.PrintLog(ex.Message, "GetAllWriteModel", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据条件取范文
        /// </summary>
        /// <returns>返回实现了IQueryable<WriteModel>接口的对象</returns>
        public IQueryable<WriteModel> GetWriteModelByStringCondition(string modelContent, string modelMeaning)
        {
            try
            {
                IQueryable<WriteModel> result = null;
                // Same build-up as GetWriteModelByCondition, but here a null or empty string,
                // rather than -1, decides whether a filter is added.
                result = from m in DBContext.WriteModel
                         select m;
                // A null or empty argument skips the filter.
                if (!string.IsNullOrEmpty(modelContent))
                {
                    // Contains becomes a substring match in the database; when both arguments are
                    // set, a record must contain both texts in their fields.
                    result = result.Where(myResult => myResult.ModelContent.Contains(modelContent));
                }
                if (!string.IsNullOrEmpty(modelMeaning))
                {
                    result = result.Where(myResult => myResult.ModelMeaning.Contains(modelMeaning));
                }

                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWriteModel", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据条件取范文
        /// </summary>
        /// <returns>返回实现了IQueryable<WriteModel>接口的对象</returns>
        public IQueryable<WriteModel> GetWriteModelByConditionOrCategoryID(int CategoryID,string modelContent, string modelMeaning)
        {
            try
            {
                IQueryable<WriteModel> result = null;
                // Filters stack as in GetWriteModelByStringCondition, with CategoryID adding one
                // more filter on ThemeID.
                result = from m in DBContext.WriteModel
                         select m;
                // Here 0, not -1, means no theme filter: (5, null, null) returns the models with
                // ThemeID 5, and (0, null, null) returns all models.
                if (CategoryID != 0)
                {
                    result = result.Where(myResult => myResult.ThemeID == CategoryID);
                }
                if (!string.IsNullOrEmpty(modelContent))
                {
                    result = result.Where(myResult => myResult.ModelContent.Contains(modelContent));
                }
                if (!string.IsNullOrEmpty(modelMeaning))
                {
                    result = result.Where(myResult => myResult.ModelMeaning.Contains(modelMeaning));
                }

                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWriteModelByConditionOrCategoryID", className);
                throw ex;
            }
        }
    }
}
