/*
 * Keeps the history of student essay exercises. Each StuHistoryExer row is a snapshot of a StuExer
 * row, and the StuHisExer* tables hold that snapshot's analysis rows, keyed by StuHisExerId.
 * AddHistoryExer copies the exercise's fields into a new history row. AddStuHistoryExerAnaly then
 * copies the exercise's analysis rows under the history row it finds by exercise id and write
 * count, so it must run after the snapshot has been saved. Deletion runs the other way: the child
 * rows and the parent are marked in the shared DBContext and written by a single SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
namespace WriteSysDao.WriteExercise
{
    public class StuHistoryExerDao
    {
        /// <summary>
        /// Tag passed to WriteSysLog.PrintLog for every failure in this class.
        /// </summary>
        private const string className = "StuHistoryExerDao";
        /// <summary>
        /// Shared by all methods, and possibly by other DAOs when passed in through the
        /// constructor. A SaveChanges on it writes every change pending in it, not only the current
        /// method's.
        /// </summary>
        private WriteSysEntities DBContext;
        /// <summary>
        /// 默认构造函数。设置DBContext对象。
        /// </summary>
        public StuHistoryExerDao()
        {
            try
            {
                // If GetDBContext throws, DBContext stays null. Every later call then throws a
                // NullReferenceException, which that method logs and rethrows.
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 带参数的构造函数。设置DBContext对象。
        /// </summary>
        public StuHistoryExerDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }
        /// <summary>
        /// 向学生历史练习表增加一条记录
        /// </summary>
        /// <param name="m_StuHistoryExer">学生历史练习的实体类对象</param>
        /// <returns>成功则返回true，否则返回false</returns>
        public bool InsertStuHistoryExer(StuHistoryExer m_StuHistoryExer)
        {
            try
            {
                this.DBContext.AddToStuHistoryExer(m_StuHistoryExer);
                //我们可以在单个环境中运行SaveChanges
                //来持久化对对象上下文中的对象所作的所有更改。
                int result = DBContext.SaveChanges();
                // True when SaveChanges reports at least one affected row, for example 1 after
                // adding a single history row.
                return result < 1 ? false : true;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "InsertStuHistoryExer", className);
                throw exp;
            }
        }
        /// <summary>
        /// 更新学生历史练习表的一条记录
        /// </summary>
        /// <param name="m_StuHistoryExer">学生历史练习的实体类对象</param>
        /// <returns>成功则返回true，否则返回false</returns>
        public bool UpdateStuHistoryExer(StuHistoryExer m_StuHistoryExer)
        {
            try
            {
                // The argument is not attached. Only changes to entities the context already
                // tracks are written, so the history row must have been loaded and changed through
                // this DBContext.
                int result = DBContext.SaveChanges();

                return result < 1 ? false : true;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "UpdateStuHistoryExer", className);
                throw exp;
            }
        }
        /// <summary>
        /// 根据ID删除学生历史练习表的一条记录
        /// </summary>
        /// <param name="m_StuHistoryExerId">学生历史练习的ID</param>
        /// <returns>成功则返回true，否则返回false</returns>
        public bool DeleteStuHistoryExer(int m_StuHistoryExerId)
        {
            try
            {
                // Marks the history's rows in fourteen StuHisExer* tables, plus
                // WordUserMarkHistory, for deletion before the parent row. Nothing reaches the
                // database until the single SaveChanges at the end.
                var AdvWordInfos = from c in DBContext.StuHisExerAdvWordInfo
                                   where c.StuHisExerId == m_StuHistoryExerId
                                   select c;
                // Each query runs against the database when the loop enumerates it. DeleteObject
                // only changes tracked state, so it does not alter the results being read.
                foreach (var stu in AdvWordInfos)
                {
                    this.DBContext.DeleteObject(stu);
                }

               var CoorConjunctions = from c in DBContext.StuHisExerCoorConjunction
                                       where c.StuHisExerId == m_StuHistoryExerId
                                        select c;
                foreach (var stu in CoorConjunctions)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var FirstEndSents = from c in DBContext.StuHisExerFirstEndSent
                                       where c.StuHisExerId == m_StuHistoryExerId
                                       select c;
                foreach (var stu in FirstEndSents)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var FirstPersons = from c in DBContext.StuHisExerFirstPerson
                                       where c.StuHisExerId == m_StuHistoryExerId
                                                select c;
                foreach (var stu in FirstPersons)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var GraAnalies = from c in DBContext.StuHisExerGraAnaly
                                       where c.StuHisExerId == m_StuHistoryExerId
                                                select c;
                foreach (var stu in GraAnalies)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var NegativeWords = from c in DBContext.StuHisExerNegativeWord
                                       where c.StuHisExerId == m_StuHistoryExerId
                                                select c;
                foreach (var stu in NegativeWords)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var ParagraphAnalies = from c in DBContext.StuHisExerParagraphAnaly
                                       where c.StuHisExerId == m_StuHistoryExerId
                                                select c;
                foreach (var stu in ParagraphAnalies)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var RelativePronouns = from c in DBContext.StuHisExerRelativePronoun
                                       where c.StuHisExerId == m_StuHistoryExerId
                                                select c;
                foreach (var stu in RelativePronouns)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var SentInfos = from c in DBContext.StuHisExerSentInfo
                                       where c.StuHisExerId == m_StuHistoryExerId
                                                select c;
                foreach (var stu in SentInfos)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var SentPatterns = from c in DBContext.StuHisExerSentPattern
                                       where c.StuHisExerId == m_StuHistoryExerId
                                                select c;
                foreach (var stu in SentPatterns)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var TheProverbs = from c in DBContext.StuHisExerTheProverb
                                       where c.StuHisExerId == m_StuHistoryExerId
                                                select c;
                foreach (var stu in TheProverbs)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var ThirdPersons = from c in DBContext.StuHisExerThirdPerson
                                       where c.StuHisExerId == m_StuHistoryExerId
                                                select c;
                foreach (var stu in ThirdPersons)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var WordCountStates = from c in DBContext.StuHisExerWordCountStat
                                       where c.StuHisExerId == m_StuHistoryExerId
                                                select c;
                foreach (var stu in WordCountStates)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 var WordInfos = from c in DBContext.StuHisExerWordInfo
                                       where c.StuHisExerId == m_StuHistoryExerId
                                                select c;
                foreach (var stu in WordInfos)
                {
                    this.DBContext.DeleteObject(stu);
                }

                 // This table links by StuHistoryExerId rather than StuHisExerId, but it is keyed
                 // by the same history id.
                 var WordUserMarkHistory = from c in DBContext.WordUserMarkHistory
                                           where c.StuHistoryExerId == m_StuHistoryExerId
                                                select c;
                foreach (var word in WordUserMarkHistory)
                {
                    this.DBContext.DeleteObject(word);
                }
                
                // First throws when no StuHistoryExer has this id. The catch then logs and
                // rethrows, and this call saves nothing.
                var m_StuHistoryExer = DBContext.StuHistoryExer.First(p => p.StuHistoryExerID == m_StuHistoryExerId);
               
                this.DBContext.DeleteObject(m_StuHistoryExer);

                // The count includes the child rows. A history with three word-info rows gives 4
                // (three children plus the parent), so the method returns true.
                int result = DBContext.SaveChanges();
                return result < 1 ? false : true;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "DeleteStuHistoryExer", className);
                throw exp;
            }
        }

        /// <summary>
        /// 根据TeachExerId删除学生历史练习表的一条记录
        /// </summary>
        /// <param name="m_TeachExerId">老师布置练习的ID</param>
        /// <returns>成功则返回true，否则返回false</returns>
        public bool DeleteStuHistoryExerByTeachExerId(int m_TeachExerId)
        {
            // Unlike the other methods, any exception here is logged and turned into a false
            // return, never rethrown.
            try
            {
                //找到学生历史练习表项
                List<StuHistoryExer> stuHistoryExerList = DBContext.StuHistoryExer.Where(p => p.TeachExerID == m_TeachExerId).ToList();
                // Starts true, so a teacher exercise with no histories returns true.
                bool result = true;
                foreach (StuHistoryExer item in stuHistoryExerList)
                {
                        //删除学生历史练习详细测评信息表项
                        int historyId = item.StuHistoryExerID;
                        // These rows are only marked here. The SaveChanges inside
                        // DeleteStuHistoryExer writes them together with that history's other
                        // deletions.
                        var sentMarkUserCheckHistory = DBContext.SentMarkUserCheckHistory.Where(p => p.StuHistoryExerId == historyId);
                        foreach (var check in sentMarkUserCheckHistory)
                        {
                            DBContext.SentMarkUserCheckHistory.DeleteObject(check);
                        }
                    // Each call saves on its own, so histories deleted before a failure stay
                    // deleted. For example, with three histories and a failure on the second, the
                    // first is already gone and the method returns false.
                    result = DeleteStuHistoryExer(item.StuHistoryExerID);
                    if (!result) 
                    {
                        // Stops at the first history whose SaveChanges reports no rows and leaves
                        // the rest untouched.
                        break;
                    }
                }
                return result;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "DeleteStuHistoryExerByTeachExerId", className);
                return false;
            }
        }

        /// <summary>
        /// 根据StuHistoryExerId查询一条Stu历史作文练习记录
        /// </summary>
        /// <param name="m_StuHistoryExerId">学生作文历史练习的ID</param>
        /// <returns>返回一个学生历史作文练习的实体类对象</returns>
        public StuHistoryExer GetStuHistoryExerById(int m_StuHistoryExerId)
        {
            try
            {
                var rs = from m in DBContext.StuHistoryExer
                         where m.StuHistoryExerID == m_StuHistoryExerId
                         select m;
                // Throws when no history has this id rather than returning null.
                return rs.First();
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "GetStuHistoryExerById", className);
                throw exp;
            }
        }
        /// <summary>
        /// 根据StuId查询所有Stu历史作文练习记录
        /// </summary>
        /// <param name="m_StuId">学生的ID</param>
        /// <returns>返回该学生所有历史作文练习的实体类对象集合</returns>
        public IQueryable<StuHistoryExer> GetStuHistoryExerByStuId(int m_StuId)
        {
            try
            {
                // Filters on SysUserID, the owning user's id.
                var rs = from m in DBContext.StuHistoryExer
                         where m.SysUserID == m_StuId
                         select m;
                // Deferred query: it runs when the caller enumerates it, on the same DBContext.
                return rs;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "GetStuHistoryExerByStuId", className);
                throw exp;
            }
        }

        /// <summary>
        /// 查询所有历史练习表
        /// </summary>
        /// <returns>返回所有历史练习的实体类对象集合</returns>
        public IQueryable<StuHistoryExer> GetAllStuHistoryExer()
        {
            try
            {
                var rs = from m in DBContext.StuHistoryExer
                         select m;
                // Deferred. Errors raised while the caller runs it are not logged here.
                return rs;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "GetAllStuHistoryExer", className);
                throw exp;
            }
        }
        /// <summary>
        /// 根据老师布置题目练习ID查询学生历史练习
        /// </summary>
        /// <param name="ExerId">老师布置题目练习ID</param>
        /// <returns>返回所有历史练习的实体类对象集合</returns>
        public IQueryable<StuHistoryExer> GetAllStuHistoryExerByExerId(int ExerId)
        {
            try
            {
                // Selects histories by the TeachExerID of the assigned exercise.
                var rs = from m in DBContext.StuHistoryExer
                         where m.TeachExerID == ExerId
                         select m;
                return rs;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "GetAllStuHistoryExerByExerId", className);
                throw exp;
            }
        }

        /// <summary>
        /// 根据学生练习ID查询学生历史练习
        /// </summary>
        /// <param name="ExerId">学生练习ID</param>
        /// <returns>返回所有历史练习的实体类对象集合</returns>
        public IQueryable<StuHistoryExer> GetAllStuHistoryExerByStuExerId(int ExerId)
        {
            try
            {
                // Selects by StuExerID, which gives every snapshot taken of one student exercise.
                var rs = from m in DBContext.StuHistoryExer
                         where m.StuExerID == ExerId
                         select m;
                return rs;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "GetAllStuHistoryExerByExerId", className);
                throw exp;
            }
        }

        /// <summary>
        /// 记录学生练习的一次历史：把学生练习当前的内容复制为一条历史练习
        /// </summary>
        public bool AddHistoryExer(int stuExerId)
        {
            try
            {
                // First throws when the student exercise does not exist, so no history row is
                // created.
                StuExer m = DBContext.StuExer.First(p => p.StuExerID == stuExerId);
                // StuHistoryExerID is not set, so the new row gets its id when saved. WriteCount
                // is copied from the exercise, and AddStuHistoryExerAnaly later uses it to find
                // this row. Analysis rows are not copied here.
                return InsertStuHistoryExer(new StuHistoryExer
                {
                    StuExerID = m.StuExerID, TeachExerID = m.TeachExerID, SysUserID = m.SysUserID, StuExerTitle = m.StuExerTitle,
                    StuExerContent = m.StuExerContent, StuExerSubmitTime = m.StuExerSubmitTime, CommentState = m.CommentState,
                    ExerState = m.ExerState, DeadLine = m.DeadLine, MachineScore = m.MachineScore, MachineComment = m.MachineComment,
                    TeacherScore = m.TeacherScore, TeacherComment = m.TeacherComment, WriteCount = m.WriteCount, CommentText = m.CommentText,
                    HandWriteText = m.HandWriteText, IfShared = m.IfShared, IntPrepareOne = m.IntPrepareOne, IntPrepareTwo = m.IntPrepareTwo,
                    StringPrepareOne = m.StringPrepareOne, OperationPath = m.OperationPath
                });
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "AddHistoryExer", className);
                throw exp;
            }
        }

        /// <summary>
        /// 把学生练习的分析结果复制到第 writeCount 次写作的历史练习下
        /// </summary>
        public bool AddStuHistoryExerAnaly(int writeCount, int stuExerId)
        {
            try
            {
                // Takes the highest StuHistoryExerID among snapshots with this exercise id and
                // write count. For example, if ids 7 and 9 both have WriteCount 2, rows attach to
                // 9. First throws when no snapshot matches, so AddHistoryExer must have saved one
                // before this runs.
                int h = DBContext.StuHistoryExer.Where(p => p.StuExerID == stuExerId && p.WriteCount == writeCount).OrderByDescending(p => p.StuHistoryExerID).First().StuHistoryExerID;
                // Each source query is materialised with ToList before new rows are added. Only
                // the content column is copied, and the new row points at history h.
                foreach (var c in DBContext.StuExerAdvWordInfo.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerAdvWordInfo(new StuHisExerAdvWordInfo { StuHisExerId = h, AdvWordInfoContent = c.AdvWordInfoContent });
                foreach (var c in DBContext.StuExerCoorConjunction.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerCoorConjunction(new StuHisExerCoorConjunction { StuHisExerId = h, CoorConjunctionContent = c.CoorConjunctionContent });
                foreach (var c in DBContext.StuExerFirstEndSent.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerFirstEndSent(new StuHisExerFirstEndSent { StuHisExerId = h, FirstEndSentContent = c.FirstEndSentContent });
                foreach (var c in DBContext.StuExerFirstPerson.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerFirstPerson(new StuHisExerFirstPerson { StuHisExerId = h, FirstPersonContent = c.FirstPersonContent });
                foreach (var c in DBContext.StuExerGraAnaly.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerGraAnaly(new StuHisExerGraAnaly { StuHisExerId = h, GraAnalyContent = c.GraAnalyContent });
                foreach (var c in DBContext.StuExerNegativeWord.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerNegativeWord(new StuHisExerNegativeWord { StuHisExerId = h, NegativeWordContent = c.NegativeWordContent });
                foreach (var c in DBContext.StuExerParagraphAnaly.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerParagraphAnaly(new StuHisExerParagraphAnaly { StuHisExerId = h, ParagraphAnalyContent = c.ParagraphAnalyContent });
                foreach (var c in DBContext.StuExerRelativePronoun.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerRelativePronoun(new StuHisExerRelativePronoun { StuHisExerId = h, RelativePronounContent = c.RelativePronounContent });
                foreach (var c in DBContext.StuExerSentInfo.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerSentInfo(new StuHisExerSentInfo { StuHisExerId = h, SentInfoContent = c.SentInfoContent });
                foreach (var c in DBContext.StuExerSentPattern.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerSentPattern(new StuHisExerSentPattern { StuHisExerId = h, SentPatternContent = c.SentPatternContent });
                foreach (var c in DBContext.StuExerTheProverb.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerTheProverb(new StuHisExerTheProverb { StuHisExerId = h, TheProverbContent = c.TheProverbContent });
                foreach (var c in DBContext.StuExerThirdPerson.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerThirdPerson(new StuHisExerThirdPerson { StuHisExerId = h, ThirdPersonContent = c.ThirdPersonContent });
                foreach (var c in DBContext.StuExerWordCountStat.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerWordCountStat(new StuHisExerWordCountStat { StuHisExerId = h, WordCountStatContent = c.WordCountStatContent });
                foreach (var c in DBContext.StuExerWordInfo.Where(p => p.StuExerId == stuExerId).ToList()) DBContext.AddToStuHisExerWordInfo(new StuHisExerWordInfo { StuHisExerId = h, WordInfoContent = c.WordInfoContent });
                // One SaveChanges writes every copied row from all fourteen tables together.
                DBContext.SaveChanges();
                // Returns true even when the exercise had no analysis rows and nothing was saved.
                return true;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "AddStuHistoryExerAnaly", className);
                throw exp;
            }
        }

        /// <summary>
        /// 学生练习已记录历史的写作次数（最近一条历史练习的 WriteCount），没有历史时为 -1
        /// </summary>
        public int GetWriteCountByStuExerid(int stuExerId)
        {
            try
            {
                // Reads the WriteCount of every snapshot of this exercise.
                var counts = DBContext.StuHistoryExer.Where(p => p.StuExerID == stuExerId).Select(p => p.WriteCount);
                // Any is checked first because Max on an empty sequence throws. WriteCounts 1, 2
                // and 3 give 3; no snapshots give -1. This issues two queries.
                return counts.Any() ? counts.Max() : -1;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "GetWriteCountByStuExerid", className);
                throw exp;
            }
        }
    }
}
