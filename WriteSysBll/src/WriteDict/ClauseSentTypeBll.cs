/*
 * Passes create, update, delete and lookup calls for ClauseSentType records to ClauseSentTypeDao,
 * and runs them all against the one WriteSysEntities context that this object holds. Each public
 * method builds a new DAO over that context and forwards its arguments unchanged. On any exception
 * it logs the message with a method label and the class name, then returns false or null instead
 * of throwing. Callers therefore find out about failures by checking return values, not by
 * catching exceptions.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysDao.WriteDict;

namespace WriteSysBll.WriteDict
{
    public class ClauseSentTypeBll
    {
        private const string className = "ClauseSentTypeBll";
        /// <summary>
        /// Context handed to every DAO this instance creates. It stays null if the parameterless
        /// constructor's lookup throws, and each DAO then receives null.
        /// </summary>
        private WriteSysEntities DBContext;
        public ClauseSentTypeBll()
        {
            // Any exception from GetDBContext is swallowed with nothing logged, so construction
            // succeeds even when no context could be obtained.
            try { DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext(); }
            catch (Exception) { }
        }

        /// <summary>
        /// Lets a caller hand in an existing context so that several business objects use the same
        /// context instance.
        /// </summary>
        public ClauseSentTypeBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }


        public bool InsertClauseSentType(ClauseSentType m_ClauseSentType)
        {
            try
            {
                ClauseSentTypeDao clausesenttypedao = new ClauseSentTypeDao(DBContext);
                // The DAO's boolean is returned as is. Because the catch below also returns false,
                // a refused insert and a thrown exception look the same to the caller.
                return clausesenttypedao.InsertClauseSentType(m_ClauseSentType);

            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "InsertClauseSentType", className); return false; }
        }
 

        public bool UpdateClauseSentType(ClauseSentType m_ClauseSentType)
        {
            try
            {
                ClauseSentTypeDao clausesenttypedao = new ClauseSentTypeDao(DBContext);
                return clausesenttypedao.UpdateClauseSentType(m_ClauseSentType);

            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "UpdateClauseSentType", className); return false; }
      
        }

         public bool DeleteClauseSentType(int m_ClauseSentTypeId)
         {
            try
            {
                ClauseSentTypeDao clausesenttypedao = new ClauseSentTypeDao(DBContext);
                // Deletes by ID through the DAO; false covers both a DAO refusal and a caught
                // exception.
                return clausesenttypedao.DeleteClauseSentType(m_ClauseSentTypeId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "DeleteClauseSentType", className); return false; }
      
         }

         public ClauseSentType GetClauseSentTypeById(int m_ClauseSentTypeId)
         {
             try
             {
                 ClauseSentTypeDao clausesenttypedao = new ClauseSentTypeDao(DBContext);
                 // Null means either that the DAO returned null for this ID or that an exception
                 // was caught and logged.
                 return clausesenttypedao.GetClauseSentTypeById(m_ClauseSentTypeId);
             }
             catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetClauseSentTypeById", className); return null; }
         }

         public IQueryable<ClauseSentType> GetAllClauseSentType()
         {
             try
             {
                 ClauseSentTypeDao clausesenttypedao = new ClauseSentTypeDao(DBContext);
                 // Only obtaining the query sits inside the try. If the DAO's query is deferred,
                 // errors raised later, when the caller enumerates it, are not caught or logged
                 // here.
                 return clausesenttypedao.GetAllClauseSentType();
             }
             catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetAllClauseSentType", className); return null; }
         }
        //查询补
        public IQueryable<ClauseSentType> GetClauseSentTypeByWord(string wordKey)
        {
            try
            {
                ClauseSentTypeDao clausesenttypedao = new ClauseSentTypeDao(DBContext);
                // wordKey is forwarded without any null or empty check at this level.
                return clausesenttypedao.GetClauseSentTypeByWord(wordKey);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetWordDictByWord", className); return null; }
        }
    }
}
