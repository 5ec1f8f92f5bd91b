/*
 * Reads Punctuation entities through PunctuationDao, returning the DAO's results or null after
 * logging any exception. Each DAO here is created with no arguments, so the stored DBContext is
 * not handed to it.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysDao.WriteDocument;

namespace WriteSysBll.WriteDocument
{
    public class PunctuationBll
    {
        /// <summary>
        /// Tag passed to PrintLog for errors logged by this class.
        /// </summary>
        private const string className = "PunctuationDao";
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        public PunctuationBll()
        {
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception ex)
            {

            }
        }

        public PunctuationBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }




        public IQueryable<WriteSysEntity.DB.Punctuation> GetAllPunctuation()
        {
            try
            {
                PunctuationDao mDao = new PunctuationDao();
                IQueryable<WriteSysEntity.DB.Punctuation> myQueryable = mDao.GetAllPunctuation();
                return myQueryable;
            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllPunctuation", className);
                return null;
            }
        }

        /// <summary>
        /// Looks up one Punctuation by the given content string, which is passed to the DAO
        /// unchanged; null is returned after a caught exception.
        /// </summary>
        public WriteSysEntity.DB.Punctuation QueryWrodContent(string wrodContent)
        {
            try
            {
                PunctuationDao mDao = new PunctuationDao();
                return mDao.QueryWrodContent(wrodContent);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "QueryWrodContent", className);

                return null;
            }
        }
    }



}
