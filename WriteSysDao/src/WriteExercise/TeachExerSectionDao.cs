/*
 * Reads and writes TeachExerSection rows, keyed by SectionId and grouped by the TeachExerId
 * column, through one context per instance taken from DBContextManager or passed in. Insert,
 * delete by key and update each finish with SaveChanges and return false when it reports no
 * affected rows, while update only commits edits the context already tracks. Deletion by
 * TeachExerId removes every section of one exercise in a single save. Failures are logged with the
 * method and class names and rethrown; queries returning IQueryable run later, when enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysDao.WriteExercise
{
    public class TeachExerSectionDao
    {
        private const string className = "TeachExerSectionDao";

        private WriteSysEntities DBContext;


        public TeachExerSectionDao()
        {
            try
            {
                // If this throws, the exception is dropped and DBContext stays null, so the first
                // later call fails.
                DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sharing a context with other DAOs lets their staged changes go out in a single
        /// SaveChanges.
        /// </summary>
        public TeachExerSectionDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入
        /// </summary>
        public bool InsertTeachExerSection(TeachExerSection m_TeachExerSection)
        {
            try
            {
                DBContext.AddToTeachExerSection(m_TeachExerSection);

                int rownum = DBContext.SaveChanges();

                if (rownum < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                e.Message.PrintLog("InsertTeachExerSection", className);
                throw e;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        public bool UpdateTeachExerSection(TeachExerSection m_TeachExerSection)
        {
            int rownum;
            try
            {
                // The entity must have been loaded through this same context and edited
                // beforehand; only changes the context tracks are written, and with none the
                // method returns false.
                rownum = DBContext.SaveChanges();
                if (rownum < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                e.Message.PrintLog("UpdateTeachExerSection", className);
                throw e;
            }
        }


        /// <summary>
        /// Delete 数据
        /// 删除传入的数据
        /// </summary>
        public bool DeleteTeachExerSection(int m_TeachExerSectionId)
        {
            TeachExerSection m;
            int rownum;
            try
            {

                // First throws when no section has this SectionId, so a missing key is logged and
                // rethrown rather than returned as false.
                m = (from p in DBContext.TeachExerSection where p.SectionId == m_TeachExerSectionId select p).First();
                DBContext.DeleteObject(m);

                rownum = DBContext.SaveChanges();
                if (rownum < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                e.Message.PrintLog("DeleteTeachExerSection", className);
                throw e;
            }
        }

        /// <summary>
        /// Select 数据
        /// 根据ID查询
        /// </summary>
        public TeachExerSection GetTeachExerSectionById(int m_TeachExerSectionId)
        {
            IQueryable<TeachExerSection> gcol;
            TeachExerSection col;
            try
            {

                gcol = from m in DBContext.TeachExerSection where m.SectionId == m_TeachExerSectionId select m;

                col = gcol.First();
                return col;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetTeachExerSectionById", className);
                throw e;
            }
        }

        /// <summary>
        /// Select 数据
        /// 查询该类对应的所有数据
        /// </summary>
        public IQueryable<TeachExerSection> GetAllTeachExerSection()
        {
            try
            {
                // Deferred query, run when the caller enumerates it, so errors then are not logged
                // by this catch.
                return from m in DBContext.TeachExerSection select m;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetAllTeachExerSection", className);
                throw e;
            }
        }

        /// <summary>
        /// 根据TeachExerSection表的ExerId得到TeachExerSection表的数据
        /// </summary>
        /// <param name="ExerId">TeachExerSection表的外键</param>
        /// <returns>返回TeachExerSection表的数据</returns>
        public IQueryable<TeachExerSection> GetAllTeachExerSectionByExerId(int ExerId)
        {
             IQueryable<TeachExerSection> gcol;
            try
            {

                // Filters on TeachExerId, the same column GetAllTeachExerSectionByTeachExerId
                // uses, so both build identical queries for the same id.
                gcol= from m in DBContext.TeachExerSection where m.TeachExerId == ExerId select m;

                return gcol;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetAllTeachExerSectionByExerId", className);
                throw e;
            }


        }

        /// <summary>
        /// 根据外键删除
        /// </summary>
        public bool DeleteTeachExerSectionByExerId(int m_TeachExerId)
        {
            try
            {
                // ToList loads the rows first so DeleteObject is not called while the query is
                // still being read.
                List<TeachExerSection> teachExerList = DBContext.TeachExerSection.Where(p => p.TeachExerId == m_TeachExerId).ToList();
                // Each loaded section is only marked deleted here; all of them reach the database
                // in the one SaveChanges below.
                foreach (TeachExerSection teachExerSec in teachExerList)
                {
                    DBContext.DeleteObject(teachExerSec);
                }

                // The result is true whatever SaveChanges returns: three matching sections give
                // three deletes, and no matching sections give an empty save that still returns
                // true.
                int rownum = DBContext.SaveChanges();
                return true;
            }
            catch (Exception e)
            {
                e.Message.PrintLog("DeleteTeachExerSectionByExerId", className);
                throw e;
            }
        }
        /// <summary>
        /// 根据TeachExerSection表的外键得到TeachExerSection表的数据
        /// </summary>
        /// <param name="teachExerId">TeachExerSection表的外键</param>
        /// <returns>返回TeachExerSection表的数据</returns>
        public IQueryable<TeachExerSection> GetAllTeachExerSectionByTeachExerId(int teachExerId)
        {
            IQueryable<TeachExerSection> gcol;
            try
            {

                // Same filter as GetAllTeachExerSectionByExerId; deferred until enumerated.
                gcol = from m in DBContext.TeachExerSection where m.TeachExerId == teachExerId select m;

                return gcol;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetAllTeachExerSectionByTeachExerId", className);
                throw e;
            }


        }

    }
}
