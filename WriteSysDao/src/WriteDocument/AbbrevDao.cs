/*
 * Reads and writes Abbrev rows through one WriteSysEntities context per instance, taken from
 * DBContextManager or passed in. Insert and delete stage a change and call SaveChanges at once,
 * while update only calls SaveChanges, so it saves whatever edits the context already tracks.
 * Write methods return false when SaveChanges reports no affected rows, and every failure is
 * logged with the method and class names, then rethrown.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysDao.WriteDocument
{
    public class AbbrevDao
    {
        private const string className = "AbbrevDao";

        private WriteSysEntities DBContext;


        public AbbrevDao()
        {
            try
            {
                // An exception here is caught and dropped, leaving DBContext null, so the first
                // data method called afterwards throws.
                DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Passing one context to several DAOs lets their staged changes commit together in one
        /// SaveChanges.
        /// </summary>
        public AbbrevDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入
        /// </summary>
        public bool InsertAbbrev(Abbrev m_Abbrev)
        {
            try
            {
                DBContext.AddToAbbrev(m_Abbrev);

                int rownum = DBContext.SaveChanges();

                if (rownum < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                e.Message.PrintLog("InsertAbbrev", className);
                throw e;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        public bool UpdateAbbrev(Abbrev m_Abbrev)
        {
            int rownum;
            try
            {

                // Saves every pending edit in this context, so the entity must have been loaded
                // through this same context and changed before the call; with nothing pending the
                // result is false.
                rownum = DBContext.SaveChanges();
                if (rownum < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                e.Message.PrintLog("UpdateAbbrev", className);
                throw e;
            }
        }


        /// <summary>
        /// Delete 数据
        /// 删除传入的数据
        /// </summary>
        public bool DeleteAbbrev(int m_AbbrevId)
        {
            Abbrev m;
            int rownum;
            try
            {

                // First throws when no row has this id, so a missing id ends as a logged, rethrown
                // exception, not false.
                m = (from p in DBContext.Abbrev where p.AbbrevID == m_AbbrevId select p).First();
                DBContext.DeleteObject(m);

                rownum = DBContext.SaveChanges();
                if (rownum < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                e.Message.PrintLog("DeleteAbbrev", className);
                throw e;
            }
        }

        /// <summary>
        /// Select 数据
        /// 根据ID查询
        /// </summary>
        public Abbrev GetAbbrevById(int m_AbbrevId)
        {
            IQueryable<Abbrev> gcol;
            Abbrev col;
            try
            {

                gcol = from m in DBContext.Abbrev where m.AbbrevID == m_AbbrevId select m;

                col = gcol.First();
                return col;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetAbbrevById", className);
                throw e;
            }
        }

        /// <summary>
        /// Select 数据
        /// 查询该类对应的所有数据
        /// </summary>
        public IQueryable<Abbrev> GetAllAbbrev()
        {
            try
            {
                // The query is deferred and runs when the caller enumerates it, outside this try
                // block, so database errors there are not logged here.
                return from m in DBContext.Abbrev select m;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetAllAbbrev", className);
                throw e;
            }
        }

    }
}
