/*
 * Reads and writes student exercise (StuExer) rows through a shared Entity Framework context, and
 * also removes the many analysis and comment tables that hang off each exercise. The context comes
 * from DBContextManager or from the caller, and every method works on that one instance. Write
 * methods stage changes and then call SaveChanges once, returning true only when at least one
 * object was saved. Most query methods return an IQueryable that runs only when the caller
 * enumerates it, so the context must still be alive at that time. Each data method logs the
 * exception message under its own name and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using System.Data.Objects;
using WriteSysUtil;
using WriteSysEntity.DBManager;


namespace WriteSysDao.WriteExercise
{
    /// <summary>
    /// 学生作文Dao层
    /// </summary>
    public partial class StuExerDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog as the source name, so each logged error can be traced to
        /// this class together with the method name.
        /// </summary>
        private const string className = "StuExerDao";

        /// <summary>
        /// Shared by every method in the class, so an entity tracked or staged by one call, such as
        /// DeleteStuExer running inside DeleteStuExerByTeachExerId, is visible to the next call on
        /// the same instance.
        /// </summary>
        private WriteSysEntities DBContext;
        /// <summary>
        /// 构造函数
        /// </summary>
        public StuExerDao()
        {
            // Any exception from GetDBContext is discarded, leaving DBContext null; the first data
            // method called then fails when it touches the context, and that failure is logged and
            // rethrown there.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets several DAOs share one context, so their tracked entities and pending changes are
        /// common and one SaveChanges persists them together.
        /// </summary>
        public StuExerDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="m_StuExer"></param>
        /// <returns></returns>
        public bool InsertStuExer(StuExer m_StuExer)
        {
            try
            {
                // AddToStuExer only marks the entity as Added; nothing is written until
                // SaveChanges on the next line.
                DBContext.AddToStuExer(m_StuExer);
                int iResult = DBContext.SaveChanges();
                // SaveChanges returns the number of objects written, which also counts any other
                // changes pending on a shared context; zero gives false.
                if (iResult < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuExer", className);
                throw e;
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="m_StuExer"></param>
        /// <returns></returns>
        public bool UpdateStuExer(StuExer m_StuExer)
        {
            try
            {
                // First throws when no row has this ID, so a missing exercise ends in the catch
                // and a rethrow, never in a false return.
                StuExer mStuExer = DBContext.StuExer.First(p => p.StuExerID == m_StuExer.StuExerID);
                // Values are copied onto the tracked row one by one; StuExerID, TeachExerID and
                // SysUserID are never copied, so this method cannot move an exercise to another
                // student or assignment.
                mStuExer.StuExerTitle = m_StuExer.StuExerTitle;
                mStuExer.StuExerContent = m_StuExer.StuExerContent;
                mStuExer.StuMemo = m_StuExer.StuMemo;
                // A null submit time on the input clears the stored time instead of keeping the
                // old one.
                try { if (m_StuExer.StuExerSubmitTime != null) { mStuExer.StuExerSubmitTime = m_StuExer.StuExerSubmitTime; } else { mStuExer.StuExerSubmitTime = null; } }
                catch (Exception ex) { mStuExer.StuExerSubmitTime = null; }
                mStuExer.CommentState = m_StuExer.CommentState;
                mStuExer.ExerState = m_StuExer.ExerState;
                // DeadLine follows the same rule: a null on the input clears the stored deadline.
                try { if (m_StuExer.DeadLine != null) { mStuExer.DeadLine = m_StuExer.DeadLine; } else { mStuExer.DeadLine = null; } }
                catch (Exception ex) { mStuExer.DeadLine = null; }
                mStuExer.MachineScore = m_StuExer.MachineScore;
                mStuExer.MachineComment = m_StuExer.MachineComment;
                mStuExer.TeacherScore = m_StuExer.TeacherScore;
                mStuExer.TeacherComment = m_StuExer.TeacherComment;
                mStuExer.WriteCount = m_StuExer.WriteCount;
                mStuExer.CommentText = m_StuExer.CommentText;
                mStuExer.HandWriteText = m_StuExer.HandWriteText;
                mStuExer.IfShared = m_StuExer.IfShared;
                mStuExer.IntPrepareOne = m_StuExer.IntPrepareOne;
                mStuExer.IntPrepareTwo = m_StuExer.IntPrepareTwo;
                mStuExer.StringPrepareOne = m_StuExer.StringPrepareOne;
                mStuExer.OperationPath = m_StuExer.OperationPath;
                mStuExer.SinmilarExer = m_StuExer.SinmilarExer;
                mStuExer.ifAssistant = m_StuExer.ifAssistant;
                mStuExer.ifOutline = m_StuExer.ifOutline;
                mStuExer.ifOutOfDate = m_StuExer.ifOutOfDate;
                mStuExer.CorrectNum = m_StuExer.CorrectNum;
                mStuExer.isOutline = m_StuExer.isOutline;
                // All copied properties are saved in one call; false is returned when SaveChanges
                // reports no written object.
                int iResult = DBContext.SaveChanges();
                if (iResult < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateStuExer", className);
                throw e;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="m_StuExerId"></param>
        /// <returns></returns>
        public bool DeleteStuExer(int m_StuExerId)
        {
            try
            {
                //删除指定习作的句子序号表 
                var mStuExerSentIndex=from s in DBContext.StuExerSentIndex where s.StuExerSent.StuExerID==m_StuExerId select s;
                // Sentence-index rows are reached only through their parent sentence's StuExerID,
                // so they are found and marked for deletion before the sentences themselves are
                // marked.
                foreach (var senInd in mStuExerSentIndex)
                {
                    // Looks the row up again by its key; a tracking context resolves this to the
                    // tracked entity, which DeleteObject then marks Deleted without any SQL being
                    // run yet.
                    var entity = DBContext.StuExerSentIndex.First(p => p.StuExerSentIndexId == senInd.StuExerSentIndexId);
                    DBContext.DeleteObject(entity);
                }
                 //删除指定习作的句子表
                var mstuExerSent
                    = from s in DBContext.StuExerSent where s.StuExerID == m_StuExerId select s;
                // The exercise's sentences are marked after their index rows, keeping children
                // ahead of parents.
                foreach (var stuSent in mstuExerSent)
                {
                    DBContext.DeleteObject(stuSent);
                }
                //删除指定习作的段落表
                var mstuExerSection
                    = from m in DBContext.StuExerSection where m.StuExerId == m_StuExerId select m;
                // This block and each one after it queries one dependent table by exercise ID,
                // enumerating the query with a SELECT, and marks every match Deleted; the DELETE
                // statements are only sent by the single SaveChanges at the end.
                foreach (var stuSection in mstuExerSection)
                {
                    DBContext.DeleteObject(stuSection);
                }
                //删除指定习作的学生字词详细信息表
                var mstuExerWordInfo
                    = from m in DBContext.StuExerWordInfo where m.StuExerId == m_StuExerId select m;
                foreach (var stuWord in mstuExerWordInfo)
                {
                    DBContext.DeleteObject(stuWord);
                }
                //删除指定习作的老师评语表
                var mSentComment
                    = from m in DBContext.SentComment where m.StuExerID == m_StuExerId select m;
                // Tables name the key differently, StuExerID here and StuExerId in others, so a
                // newly added table must be filtered on its own property name.
                foreach (var mstuSentComment in mSentComment)
                {
                    DBContext.DeleteObject(mstuSentComment);
                }
                //删除指定习作的句子标记表
                var mSentMarkUserCheck
                    = from m in DBContext.SentMarkUserCheck where m.StuExerID == m_StuExerId select m;
                foreach (var mSentMarkUserChecks in mSentMarkUserCheck)
                {
                    DBContext.DeleteObject(mSentMarkUserChecks);
                }
                //删除指定习作的学生副词详细信息表
                var mstuExerAdvWordInfo
                    = from m in DBContext.StuExerAdvWordInfo where m.StuExerId == m_StuExerId select m;
                foreach (var stuAdvWord in mstuExerAdvWordInfo)
                {
                    DBContext.DeleteObject(stuAdvWord);
                }
                //删除指定习作的学生并列连词详细信息表
                var mstuExerCoorConjunction
                    = from m in DBContext.StuExerCoorConjunction where m.StuExerId == m_StuExerId select m;
                foreach (var stuCoorCon in mstuExerCoorConjunction)
                {
                    DBContext.DeleteObject(stuCoorCon);
                }
                //删除指定习作的文件表
                var mstuExerFile
                    = from m in DBContext.StuExerFile where m.StuExerID == m_StuExerId select m;
                // Only the file rows in the database are marked for removal; nothing in this
                // method touches stored files.
                foreach (var stuFile in mstuExerFile)
                {
                    DBContext.DeleteObject(stuFile);
                }
                //删除指定习作的首尾句详细信息表
                var mstuExerFirstEndSent
                    = from m in DBContext.StuExerFirstEndSent where m.StuExerId == m_StuExerId select m;
                foreach (var stuFirstEnd in mstuExerFirstEndSent)
                {
                    DBContext.DeleteObject(stuFirstEnd);
                }
                //删除指定习作的语法指标分析表
                var mstuExerGraAnaly
                    = from m in DBContext.StuExerGraAnaly where m.StuExerId == m_StuExerId select m;
                foreach (var stuGra in mstuExerGraAnaly)
                {
                    DBContext.DeleteObject(stuGra);
                }
                //删除指定习作的学生否定词详细信息表
                var mstuExerNegativeWord
                    = from m in DBContext.StuExerNegativeWord where m.StuExerId == m_StuExerId select m;
                foreach (var stuNega in mstuExerNegativeWord)
                {
                    DBContext.DeleteObject(stuNega);
                }
                //删除指定习作的段落分析表
                var mstuExerParagraphAnaly
                    = from m in DBContext.StuExerParagraphAnaly where m.StuExerId == m_StuExerId select m;
                foreach (var stuPara in mstuExerParagraphAnaly)
                {
                    DBContext.DeleteObject(stuPara);
                }
                //删除指定习作的关系代词表
                var mstuExerRelativePronoun
                    = from m in DBContext.StuExerRelativePronoun where m.StuExerId == m_StuExerId select m;
                foreach (var stuRelPro in mstuExerRelativePronoun)
                {
                    DBContext.DeleteObject(stuRelPro);
                }
                //删除指定习作的句子信息表
                var mstuExerSentInfo
                    = from m in DBContext.StuExerSentInfo where m.StuExerId == m_StuExerId select m;
                foreach (var stuSentInfo in mstuExerSentInfo)
                {
                    DBContext.DeleteObject(stuSentInfo);
                }
                //删除指定习作的句子型式信息表
                var mstuExerSentPattern
                    = from m in DBContext.StuExerSentPattern where m.StuExerId == m_StuExerId select m;
                foreach (var stuSentPatt in mstuExerSentPattern)
                {
                    DBContext.DeleteObject(stuSentPatt);
                }
                //删除指定习作的谚语表
                var mstuExerTheProverb
                    = from m in DBContext.StuExerTheProverb where m.StuExerId == m_StuExerId select m;
                foreach (var stuTheProv in mstuExerTheProverb)
                {
                    DBContext.DeleteObject(stuTheProv);
                }
                //第三人称信息表
                var mstuExerThirdPerson
                    = from m in DBContext.StuExerThirdPerson where m.StuExerId == m_StuExerId select m;
                foreach (var stuThirdPer in mstuExerThirdPerson)
                {
                    DBContext.DeleteObject(stuThirdPer);
                }
                //指定习作历史数据表中的记录
                var mstuHistoryExer
                    = from m in DBContext.StuHistoryExer where m.StuExerID == m_StuExerId select m;
                // History records are dependents too and are marked before the parent exercise.
                foreach (var stuHistory in mstuHistoryExer)
                {
                    DBContext.DeleteObject(stuHistory);
                }

                //最后删除指定id习作数据
                StuExer m_StuExer = DBContext.StuExer.First(p => p.StuExerID == m_StuExerId);
                DBContext.DeleteObject(m_StuExer);
                // One SaveChanges writes every marked row, so the count includes dependents: an
                // exercise with three sentences and no other child rows gives 4, and the method
                // returns true.
                int iResult = DBContext.SaveChanges();
                if (iResult < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuExer", className);
                throw e;
            }
        }

        /// <summary>
        /// 通过老师作业ID删除学生完成的作业
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuExerByTeachExerId(int m_TeachExerId)
        {
            try
            {
                // ToList runs the query now, so no reader stays open while each DeleteStuExer call
                // runs its own queries and SaveChanges on the same context.
                List<StuExer> mStuExerList = DBContext.StuExer.Where(p => p.TeachExerID == m_TeachExerId).ToList();
                bool flag = true;
                // Each exercise is deleted and saved on its own; the loop stops at the first
                // false, and exercises saved before that stay deleted. An empty list leaves flag
                // true.
                foreach (var tempExer in mStuExerList)
                {
                    // An exception here has already been logged inside DeleteStuExer; the catch
                    // below logs it again under this method's name before rethrowing.
                    flag = DeleteStuExer(tempExer.StuExerID);
                    if (!flag)
                    {
                        break;
                    }
                }
                return flag;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuExerByTeachExerId", className);
                throw e;
            }
        }

        /// <summary>
        /// 按照ID查询
        /// </summary>
        /// <param name="m_StuExerId"></param>
        /// <returns></returns>
        public StuExer GetStuExerById(int m_StuExerId)
        {
            try
            {
                IQueryable<StuExer> iStuExerList = from m in DBContext.StuExer
                                                   where m.StuExerID == m_StuExerId
                                                   select m;
                // First throws for an unknown ID rather than returning null, so callers get an
                // exception for a missing exercise.
                return iStuExerList.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuExerById", className);
                throw e;
            }
        }

        /// <summary>
        /// 按照学生ID查询
        /// </summary>
        /// <param name="StuUserId"></param>
        /// <returns></returns>
        public IQueryable<StuExer> GetStuExerByStuUserId(int StuUserId)
        {
            try
            {
                // Only the query is built here; it runs when the caller enumerates it, so database
                // errors arise in the caller and bypass this catch and its log.
                IQueryable<StuExer> iStuExer = from m in DBContext.StuExer
                                               where m.SysUserID == StuUserId
                                               select m;
                return iStuExer;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuExerByStuUserId", className);
                throw e;
            }
        }

        /// <summary>
        /// 查询全部
        /// </summary>
        /// <returns></returns>
        public IQueryable<StuExer> GetAllStuExer()
        {
            try
            {
                // Returns the whole table unfiltered; any Where, Skip or Take the caller adds is
                // still turned into SQL, because the query has not run yet.
                IQueryable<StuExer> iStuExer = from m in DBContext.StuExer
                                               select m;
                return iStuExer;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllStuExer", className);
                throw e;
            }
        }

        /// <summary>
        /// 按照老师习作的ID查询习作
        /// </summary>
        /// <param name="teachExerId"></param>
        /// <returns></returns>
        public IQueryable<StuExer> GetStuExerByTeachExerId(int teachExerId)
        {
            try
            {
                // Deferred like the other queries, so it reflects the rows present when it is
                // enumerated, not when it was built.
                IQueryable<StuExer> iStuExer = from m in DBContext.StuExer
                                               where m.TeachExerID == teachExerId
                                               select m;
                return iStuExer;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuExerByTeachExerId", className);
                throw e;
            }
        }

        /// <summary>
        /// 查询题目且查询班级
        /// </summary>
        /// <param name="TeachExerId"></param>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        public IQueryable<StuExer> GetStuExerByExerIdOrClassId(int TeachExerId, int ClassId)
        {
            try
            {
                // Both conditions must hold: the exercise belongs to TeachExerId and the student's
                // ClassSetID equals ClassId, reached through the Student navigation.
                IQueryable<StuExer> iStuExer = from m in DBContext.StuExer
                                               where m.TeachExerID == TeachExerId && m.Student.ClassSetID == ClassId
                                               select m;
                return iStuExer;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuExerByExerIdOrClassId", className);
                throw e;
            }
        }

        /// <summary>
        /// Returns the student's exercises whose teacher exercise is assigned to the class and has
        /// the given ExerType; all three conditions are combined with AND.
        /// </summary>
        public IQueryable<StuExer> GetStuExerByClassIdOrSysUserID(int ClassId, int SysUserId, string exerType)
        {
            try
            {
                // ToList runs at once to load the class's teacher exercise IDs; the list's
                // Contains becomes an IN clause, and an empty list yields no rows.
                var exerList = DBContext.TeachExerClass.Where(m => m.ClassSetId == ClassId).Select(m => m.TeachExerId).ToList<int>();
                IQueryable<StuExer> iStuExer = from m in DBContext.StuExer
                                               where m.SysUserID == SysUserId && exerList.Contains(m.TeachExer.TeachExerID) && m.TeachExer.ExerType == exerType
                                               select m;
                return iStuExer;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuExerByClassIdOrSysUserID", className);
                throw e;
            }
        }

        /// <summary>
        /// 按条件查询某学生（sysUserId 为 0 时不限学生）的练习及其教师练习的内容（StuExerFilter 中 id 为 0、字符串与时间为空表示不限）
        /// </summary>
        public IQueryable<StuExerEntity> GetStuExerByFilterAndStuId(int sysUserId, StuExerFilter filter)
        {
            try
            {
                // Filter values are copied into locals, and the query lambdas below capture those
                // locals.
                int teachExerId = filter.TeachExerID;
                string exerType = filter.ExerType, exerState = filter.ExerState, commentState = filter.CommentState;
                DateTime? publishTime = filter.PublishTime, exerEndTime = filter.ExerEndTime, searchStart = filter.SearchStartTime, searchEnd = filter.SearchEndTime;
                // Starts from all rows and adds one Where per filled criterion, all joined by AND;
                // for example sysUserId 0 and TeachExerID 12 with nothing else set returns every
                // student's rows for exercise 12.
                IQueryable<StuExer> q = DBContext.StuExer;
                if (sysUserId != 0) q = q.Where(m => m.SysUserID == sysUserId);
                if (teachExerId != 0) q = q.Where(m => m.TeachExerID == teachExerId);
                if (!string.IsNullOrEmpty(exerType)) q = q.Where(m => m.TeachExer.ExerType == exerType);
                if (!string.IsNullOrEmpty(exerState)) q = q.Where(m => m.ExerState == exerState);
                if (!string.IsNullOrEmpty(commentState)) q = q.Where(m => m.CommentState == commentState);
                // PublishTime and ExerEndTime bound the teacher exercise's window, and both ends
                // are inclusive.
                if (publishTime != null) q = q.Where(m => m.TeachExer.PublishTime >= publishTime);
                if (exerEndTime != null) q = q.Where(m => m.TeachExer.ExerEndTime <= exerEndTime);
                // Submission bounds are inclusive; under SQL comparison rules rows with a null
                // StuExerSubmitTime fail either bound, so they drop out whenever one is given.
                if (searchStart != null) q = q.Where(m => m.StuExerSubmitTime >= searchStart);
                if (searchEnd != null) q = q.Where(m => m.StuExerSubmitTime <= searchEnd);
                // Flattens each row together with its Student name and TeachExer fields into
                // StuExerEntity; StuMemo is exposed as StuExerMemo, and fields such as
                // OperationPath are not carried over.
                return q.Select(m => new StuExerEntity
                {
                    StuExerID = m.StuExerID, TeachExerID = m.TeachExerID, SysUserID = m.SysUserID, StuExerTitle = m.StuExerTitle,
                    StuExerContent = m.StuExerContent, StuExerSubmitTime = m.StuExerSubmitTime, CommentState = m.CommentState,
                    ExerState = m.ExerState, DeadLine = m.DeadLine, MachineScore = m.MachineScore, MachineComment = m.MachineComment,
                    TeacherScore = m.TeacherScore, TeacherComment = m.TeacherComment, WriteCount = m.WriteCount, CommentText = m.CommentText,
                    HandWriteText = m.HandWriteText, IfShared = m.IfShared, StuExerMemo = m.StuMemo, RealName = m.Student.RealName,
                    TeachExerTitle = m.TeachExer.TeachExerTitle, TeachExerDesc = m.TeachExer.TeachExerDesc, PublishTime = m.TeachExer.PublishTime,
                    ExerEndTime = m.TeachExer.ExerEndTime, ExerType = m.TeachExer.ExerType, IfTimeExer = m.TeachExer.IfTimeExer,
                    WriteDur = m.TeachExer.WriteDur, IfShowSent = m.TeachExer.IfShowSent, IfShowWord = m.TeachExer.IfShowWord,
                    StartParagraphContent = m.TeachExer.StartParagraphContent, TailerParagraphContent = m.TeachExer.TailerParagraphContent
                });
            }
            catch (Exception e)
            {
                // Only errors raised while the query is composed reach this catch; errors from
                // running the returned query surface in the caller.
                WriteSysLog.PrintLog(e.Message, "GetStuExerByFilterAndStuId", className);
                throw e;
            }
        }
    }
}
