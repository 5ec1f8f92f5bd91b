/*
 * Maps insert, update, delete, get-by-id and get-all requests for WordShape records onto
 * WordShapeDao. Each call builds a new Dao over the shared WriteSysEntities context. A constructor
 * sets that context, taking it from DBContextManager or from the caller. Any exception is logged
 * via WriteSysLog with the method name and className, and the method then returns false or null.
 */
using System;
using System.Linq;
using WriteSysDao.WriteSentMark;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteSentMark
{
    public class WordShapeBll
    {
        /// <summary>
        /// Class label passed to WriteSysLog.
        /// </summary>
        private const string className = "WordShapeBll";
        private WriteSysEntities DBContext;

        public WordShapeBll()
        {
            // Errors from GetDBContext are dropped, leaving DBContext null while the object is
            // still created.
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            { }
        }

        /// <param name="mDBContext"></param>
        public WordShapeBll(WriteSysEntities mDBContext)
        {
            // Uses a context owned by the caller, stored without a null check.
            this.DBContext = mDBContext;
        }

        public bool InsertWordShape(WordShape m_WordShape)
        {
            try
            {
                WordShapeDao brandDao = new WordShapeDao(this.DBContext);
                return brandDao.InsertWordShape(m_WordShape);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordShape", className);
                // False is returned both for a Dao-reported failure and for a logged exception.
                return false;
            }
        }

        public bool UpdateWordShape(WordShape m_WordShape)
        {
            try
            {
                WordShapeDao brandDao = new WordShapeDao(this.DBContext);
                return brandDao.UpdateWordShape(m_WordShape);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordShape", className);
                return false;
            }
        }

        public bool DeleteWordShape(int m_WordShapeId)
        {
            try
            {
                WordShapeDao brandDao = new WordShapeDao(this.DBContext);
                return brandDao.DeleteWordShape(m_WordShapeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordShape", className);
                return false;
            }
        }
        public WordShape GetWordShapeById(int m_WordShapeId)
        {
            try
            {
                WordShapeDao brandDao = new WordShapeDao(this.DBContext);
                return brandDao.GetWordShapeById(m_WordShapeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordShapeById", className);
                // Null can come from this catch or from the Dao, so it does not alone prove the id
                // is absent.
                return null;
            }
        }

        public IQueryable<WordShape> GetAllWordShape()
        {
            try
            {
                WordShapeDao brandDao = new WordShapeDao(this.DBContext);
                return brandDao.GetAllWordShape();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordShape", className);
                return null;
            }
        }

    }
}
