/*
 * Drives the WriteSys service through the same calls the client's windows make, against the
 * database that the shared ServiceFixture holds for the "service" collection, and checks the rows
 * that come back. Each test makes its own teachers, classes, students and exercises, with names
 * from ServiceFixture.Unique, so the tests can share one database and still find exactly their own
 * rows. MakeExer writes an exercise and its class link straight through a context from fx.Db().
 * Range gives the date window that the statistics tests query, set around the fixed Day. Paging
 * goes through Page, which comes in with the static using of ServiceFixture.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using Xunit;
using static ServiceFixture;

/// <summary>Sign-in, own account and the administrator's windows, called as the client calls them.</summary>
[Collection("service")]
public class AccountsTests
{
    /// <summary>
    /// Handed in by xUnit for the "service" collection, so every test in this class uses the same
    /// service and database.
    /// </summary>
    private readonly ServiceFixture fx;
    public AccountsTests(ServiceFixture fx) { this.fx = fx; }

    /// <summary>
    /// A fixed day keeps the statistics predictable: the month-based tests expect month 3, and the
    /// term test queries Day.Year and the year after it.
    /// </summary>
    private static readonly DateTime Day = new DateTime(2077, 3, 10);

    /// <summary>An exercise ("0") of the teacher made on Day (plus some hours), ending a week later, assigned to the class.</summary>
    private TeachExer MakeExer(int teacherId, int classId, int hours = 0)
    {
        // Published ("1"), a week from Day to its end, so it lies inside Range(). Adding hours to
        // ExerMakeTime lets one teacher get two exercises that differ in make time, as
        // TeacherUsage does with 1.
        var e = new TeachExer
        {
            SysUserID = teacherId, TeachExerTitle = ServiceFixture.Unique("exer"), TeachExerDesc = "d", ExerType = "0", IfHandWrite = "0", IfPublish = "1",
            IfTimeExer = "0", IfShowWord = "0", IfShowSent = "0", ExerMakeTime = Day.AddHours(hours), PublishTime = Day, ExerEndTime = Day.AddDays(7)
        };
        // The exercise is saved before the link is added, so that e.TeachExerID is set when
        // TeachExerClass takes it. Without the first SaveChanges the link would carry no exercise
        // id.
        using (var db = fx.Db())
        {
            db.AddToTeachExer(e);
            db.SaveChanges();
            db.AddToTeachExerClass(new TeachExerClass { TeachExerId = e.TeachExerID, ClassSetId = classId });
            db.SaveChanges();
        }
        return e;
    }

    /// <summary>
    /// The window runs from the day before Day to 30 days after it. That covers the publish day,
    /// the end a week later and a submission on Day + 1 for exercise type "0".
    /// </summary>
    private static TeacherExerFilter Range() { return new TeacherExerFilter { DStart = Day.AddDays(-1), DEnd = Day.AddDays(30), exerType = "0" }; }

    // The licence check refuses (no registration scheme exists); the look-ups and the MD5 rule the client signs in with.
    [Fact]
    public void SignIn()
    {
        // The service answers "03" here, and the test pins that code.
        Assert.Equal("03", fx.Service.CheckReg());
        var t = fx.MakeTeacher();
        // Stored passwords are MD5 strings from PassWordToMd5.GetPassWord, so the test stores the
        // hash, as the client does.
        var a = fx.Add(new SysAdmin { SysUserName = ServiceFixture.Unique("adm"), Pwd = PassWordToMd5.GetPassWord("secret") });

        Teacher got = fx.Service.GetTeacherByName(t.SysUserName);
        Assert.Equal(t.SysUserID, got.SysUserID);
        // The teacher from MakeTeacher is expected to have the password "pw". Values are compared
        // after Trim, so trailing spaces in the stored column do not count.
        Assert.Equal(PassWordToMd5.GetPassWord("pw"), got.Pwd.Trim());
        // The hash depends on letter case: "pW" must not match "pw".
        Assert.NotEqual(PassWordToMd5.GetPassWord("pW"), got.Pwd.Trim());
        SysAdmin admin = fx.Service.GetSysAdminByName(a.SysUserName);
        Assert.Equal(a.SysUserID, admin.SysUserID);
        Assert.Equal(PassWordToMd5.GetPassWord("secret"), admin.Pwd.Trim());
        // An unknown name comes back as null, which the window shows as "no such user".
        Assert.Null(fx.Service.GetTeacherByName(ServiceFixture.Unique("none")));
        Assert.Null(fx.Service.GetSysAdminByName(ServiceFixture.Unique("none")));
    }

    // A teacher edits the own profile.
    [Fact]
    public void EditProfile()
    {
        var t = fx.MakeTeacher();
        Teacher me = fx.Service.GetTeacherById(t.SysUserID);
        me.RealName = "New Name";
        me.Email = "t@example.org";
        Assert.True(fx.Service.UpdateTeacherInfo(me));
        Teacher again = fx.Service.GetTeacherById(t.SysUserID);
        Assert.Equal("New Name", again.RealName);
        Assert.Equal("t@example.org", again.Email);
        // Updating name and e-mail must leave the stored password hash as it was.
        Assert.Equal(t.Pwd, again.Pwd);
    }

    // The administrator changes the own password.
    [Fact]
    public void ChangePassword()
    {
        var a = fx.Add(new SysAdmin { SysUserName = ServiceFixture.Unique("adm"), RealName = "A", Pwd = PassWordToMd5.GetPassWord("old") });
        SysAdmin me = fx.Service.GetSysAdminById(a.SysUserID);
        Assert.Equal(PassWordToMd5.GetPassWord("old"), me.Pwd.Trim());
        me.Pwd = PassWordToMd5.GetPassWord("new");
        Assert.True(fx.Service.UpdateSysAdminInfo(me));
        SysAdmin again = fx.Service.GetSysAdminById(a.SysUserID);
        Assert.Equal(PassWordToMd5.GetPassWord("new"), again.Pwd.Trim());
        // Changing the password must not touch the other fields of the record.
        Assert.Equal("A", again.RealName);
    }

    // Class records: duplicate check by name, add, rename, list by page, delete.
    [Fact]
    public void ClassRecords()
    {
        string name = ServiceFixture.Unique("class");
        // The client's duplicate check: an unused name must find nothing before the insert.
        Assert.Empty(fx.Service.GetClassSetByClassSetName(name));
        Assert.True(fx.Service.InsertClassSet(new ClassSet { ClassName = name, ClassDes = "d" }));
        ClassSet mine = fx.Service.GetClassSetByClassSetName(name).Single();
        mine.ClassName = name + "x";
        Assert.True(fx.Service.UpdateClassSet(mine));
        // After the rename, the old name finds nothing, so the update changed the same row and did
        // not add one.
        Assert.Empty(fx.Service.GetClassSetByClassSetName(name));

        PageInfo page;
        Assert.NotEmpty(fx.Service.GetAllClassSetByPage(out page, Page(10, 0)));
        // PageNum is AllNum divided by the page size of 10, rounded up. For example, 23 classes
        // give (23 + 9) / 10 = 3 pages, and 20 give 2.
        Assert.Equal((page.AllNum + 9) / 10, page.PageNum);
        Assert.True(fx.Service.DeleteClassSet(mine.ClassSetID));
        Assert.DoesNotContain(fx.Service.GetAllClassSet(), c => c.ClassSetID == mine.ClassSetID);
    }

    // A teacher is assigned to a class (once), shown by page with names, re-dated and removed.
    [Fact]
    public void TeachersToClasses()
    {
        var t = fx.MakeTeacher();
        var c = fx.MakeClass();
        Assert.Contains(fx.Service.GetAllTeachInfo(), x => x.SysUserID == t.SysUserID);
        // The link must not exist yet; this is the "once" check the client makes before inserting.
        Assert.Empty(fx.Service.GetTeachClassByCondition(c.ClassSetID, t.SysUserID));
        Assert.True(fx.Service.InsertTeachClass(new TeachClass { ClassSetID = c.ClassSetID, SysUserID = t.SysUserID, StartDate = Day, EndDate = Day.AddDays(90) }));
        TeachClass tc = fx.Service.GetTeachClassByCondition(c.ClassSetID, t.SysUserID).Single();

        int rank;
        // Counts the links that sort before tc by ClassSetID and then TeachClassId, the order the
        // paged query is expected to use. A page of one row at that index should then be tc
        // itself. For example, with 4 earlier links, rank 4 asks for the fifth row.
        using (var db = fx.Db()) rank = db.TeachClass.Count(x => x.ClassSetID < c.ClassSetID || (x.ClassSetID == c.ClassSetID && x.TeachClassId < tc.TeachClassId));
        PageInfo page;
        ClassInfoEntity row = fx.Service.GetAllTeachClassInfoByPage(out page, Page(1, rank)).Single();
        Assert.Equal(tc.TeachClassId, row.TeachClassId);
        // The paged rows carry the teacher's RealName as UserName and the class's name, joined in
        // by the service.
        Assert.Equal(t.RealName, row.UserName);
        Assert.Equal(c.ClassName, row.ClassName);
        Assert.Equal(Day, row.StartDate);

        tc.EndDate = Day.AddDays(100);
        Assert.True(fx.Service.UpdateTeachClass(tc));
        // The update is read back through the condition look-up, so the new end date is stored,
        // not just held in tc.
        Assert.Equal(Day.AddDays(100), fx.Service.GetTeachClassByCondition(c.ClassSetID, t.SysUserID).Single().EndDate);
        Assert.True(fx.Service.DeleteTeachClass(tc.TeachClassId));
        Assert.Empty(fx.Service.GetTeachClassByCondition(c.ClassSetID, t.SysUserID));
    }

    // Rule: deleting by class set removes that class's links of all its teachers and leaves the teacher's other classes.
    [Fact]
    public void DeleteTeachClassByClassSet()
    {
        var t = fx.MakeTeacher();
        var t2 = fx.MakeTeacher();
        var c = fx.MakeClass();
        var c2 = fx.MakeClass();
        fx.Add(new TeachClass { ClassSetID = c.ClassSetID, SysUserID = t.SysUserID, StartDate = Day });
        fx.Add(new TeachClass { ClassSetID = c.ClassSetID, SysUserID = t2.SysUserID, StartDate = Day });
        fx.Add(new TeachClass { ClassSetID = c2.ClassSetID, SysUserID = t.SysUserID, StartDate = Day });
        // Called on the business layer with its own context, not through fx.Service.
        using (var db = fx.Db()) Assert.True(new WriteSysBll.WriteUser.TeachClassBll(db).DeleteTeachClassByClassSetId(c.ClassSetID));
        Assert.Empty(fx.Service.GetTeachClassByCondition(c.ClassSetID, t.SysUserID));
        Assert.Empty(fx.Service.GetTeachClassByCondition(c.ClassSetID, t2.SysUserID));
        // The teacher's link to the other class c2 must survive.
        Assert.Single(fx.Service.GetTeachClassByCondition(c2.ClassSetID, t.SysUserID));
    }

    // Departments: duplicate check by name, add, edit, delete.
    [Fact]
    public void Departments()
    {
        string name = ServiceFixture.Unique("dep");
        Assert.Empty(fx.Service.GetDepartmentByDepartmentName(name));
        Assert.True(fx.Service.InsertDepartment(new Department { DepartmentName = name }));
        Department d = fx.Service.GetDepartmentByDepartmentName(name).Single();
        d.DepartmentDes = "English";
        Assert.True(fx.Service.UpdateDepartment(d));
        Assert.Equal("English", fx.Service.GetAllDepartment().Single(x => x.DepartmentID == d.DepartmentID).DepartmentDes);
        Assert.True(fx.Service.DeleteDepartment(d.DepartmentID));
        Assert.Empty(fx.Service.GetDepartmentByDepartmentName(name));
    }

    // Students: add (after the name check), find by class and by conditions page by page, reset the password, delete.
    [Fact]
    public void Students()
    {
        var c = fx.MakeClass();
        string name = ServiceFixture.Unique("stu");
        Assert.Null(fx.Service.GetStudentByName(name));
        Assert.True(fx.Service.AddStudentInfo(new Student { SysUserName = name, RealName = "Ann " + name, ClassSetID = c.ClassSetID, UserNo = "no1" }));
        Assert.True(fx.Service.AddStudentInfo(new Student { SysUserName = name + "b", RealName = "Bob", ClassSetID = c.ClassSetID, UserNo = "no2" }));
        Student s = fx.Service.GetStudentByName(name);
        // Both students added to the class are listed for it.
        Assert.Equal(2, fx.Service.GetStudentByClassSet(c.ClassSetID).Length);
        Assert.Contains(fx.Service.GetAllStudent(), x => x.SysUserID == s.SysUserID);

        PageInfo page;
        // The third string condition "Ann" is expected to match only the student whose real name
        // starts with it, not "Bob".
        Student[] found = fx.Service.GetStudentInfoByConditionss(out page, "", "", "Ann", c.ClassSetID, Page(10, 0));
        Assert.Equal(s.SysUserID, found.Single().SysUserID);
        // Both user names start with name, so both match. With one row per page, index 1 is
        // expected to give the second student (name + "b"), with 2 rows and 2 pages in all.
        Student[] second = fx.Service.GetStudentInfoByConditionss(out page, "", name, "", c.ClassSetID, Page(1, 1));
        Assert.Equal(name + "b", second.Single().SysUserName);
        Assert.Equal(2, page.AllNum);
        Assert.Equal(2, page.PageNum);
        // "no1" narrows the two students matching name down to the first.
        Assert.Single(fx.Service.GetStudentInfoByConditions("no1", name, ""));

        s.Pwd = PassWordToMd5.GetPassWord("000000");
        Assert.True(fx.Service.UpdateStudentInfo(s));
        // The reset hash is compared without Trim here.
        Assert.Equal(PassWordToMd5.GetPassWord("000000"), fx.Service.GetStudentById(s.SysUserID).Pwd);
        Assert.True(fx.Service.DelStudentInfo(s.SysUserID));
        Assert.Null(fx.Service.GetStudentByName(name));
    }

    // Teachers: add (after the name check), list by department and by conditions, edit, delete with their weekly reports.
    [Fact]
    public void Teachers()
    {
        var d = fx.Add(new Department { DepartmentName = ServiceFixture.Unique("dep") });
        string name = ServiceFixture.Unique("tea");
        Assert.Null(fx.Service.GetTeacherByName(name));
        Assert.True(fx.Service.AddTeacherInfo(new Teacher { SysUserName = name, RealName = "Carl", DepartmentId = d.DepartmentID, Pwd = PassWordToMd5.GetPassWord("000000") }));
        Teacher t = fx.Service.GetTeacherByName(name);
        Assert.Equal(t.SysUserID, fx.Service.GetTeacherByDepartment(d.DepartmentID).Single().SysUserID);
        PageInfo page;
        Assert.Equal(t.SysUserID, fx.Service.GetTeachInfoByConditions(out page, "", name, "", d.DepartmentID, Page(10, 0)).Single().SysUserID);
        Assert.Equal(1, page.AllNum);
        // A third condition "Zed", which matches no real name, must empty the result even though
        // name and department match.
        Assert.Empty(fx.Service.GetTeachInfoByConditions(out page, "", name, "Zed", d.DepartmentID, Page(10, 0)));

        t.RealName = "Carla";
        Assert.True(fx.Service.UpdateTeacherInfo(t));
        Assert.Equal("Carla", fx.Service.GetTeacherById(t.SysUserID).RealName);
        // A weekly report by the teacher, which the delete must take with him.
        fx.Add(new Weeklys { WeeklyUserId = t.SysUserID, WeeklyTitle = "w", NowDate = Day });
        Assert.True(fx.Service.DelTeacherInfo(t.SysUserID));
        Assert.Null(fx.Service.GetTeacherByName(name));
        Assert.DoesNotContain(fx.Service.GetAllWeekly(), w => w.WeeklyUserId == t.SysUserID);
    }

    // As the client announces, a teacher goes with his exercises (and their class links and the students' essays),
    // course-ware types, model texts and class links, a class with its students (and their essays); an essay with its history.
    [Fact]
    public void DeletesTakeRelatedRows()
    {
        var t = fx.MakeTeacher();
        var c = fx.MakeClass();
        var c2 = fx.MakeClass();
        var s = fx.MakeStudent(c.ClassSetID);
        var s2 = fx.MakeStudent(c2.ClassSetID);
        var e = MakeExer(t.SysUserID, c.ClassSetID);
        var w = fx.Add(new StuExer { TeachExerID = e.TeachExerID, SysUserID = s.SysUserID, CommentState = "0", ExerState = "1" });
        var w2 = fx.Add(new StuExer { TeachExerID = e.TeachExerID, SysUserID = s2.SysUserID, CommentState = "0", ExerState = "1" });
        // One history row for each essay, so the check after the deletes covers the history of
        // both.
        foreach (var x in new[] { w, w2 }) fx.Add(new StuHistoryExer { StuExerID = x.StuExerID, WriteCount = 1, ExerState = "1", CommentState = "0" });
        fx.Add(new CourseWareType { CourseTypeName = "ct", SysUserID = t.SysUserID });
        fx.Add(new WriteModel { ModelContent = "m", SysUserID = t.SysUserID });
        // The teacher's link to c2 stays after c is deleted, so only the teacher delete can remove
        // it.
        fx.Add(new TeachClass { ClassSetID = c2.ClassSetID, SysUserID = t.SysUserID, StartDate = Day });
        Assert.True(fx.Service.DeleteClassSet(c.ClassSetID));   // takes s's essay w
        // s2 is in c2, which is not deleted, so w2 can only go because it belongs to e, the
        // teacher's exercise.
        Assert.True(fx.Service.DelTeacherInfo(t.SysUserID));    // takes s2's essay w2 (on his exercise)
        using (var db = fx.Db())
        {
            Assert.False(db.TeachExer.Any(x => x.TeachExerID == e.TeachExerID));
            Assert.False(db.Student.Any(x => x.SysUserID == s.SysUserID));
            Assert.False(db.StuExer.Any(x => x.StuExerID == w.StuExerID || x.StuExerID == w2.StuExerID));
            Assert.False(db.StuHistoryExer.Any(x => x.StuExerID == w.StuExerID || x.StuExerID == w2.StuExerID));
            Assert.False(db.CourseWareType.Any(x => x.SysUserID == t.SysUserID));
            Assert.False(db.WriteModel.Any(x => x.SysUserID == t.SysUserID));
            Assert.False(db.TeachClass.Any(x => x.SysUserID == t.SysUserID));
        }
    }

    // Terms: add, list, edit, delete.
    [Fact]
    public void Terms()
    {
        string name = ServiceFixture.Unique("term");
        Assert.True(fx.Service.InsertTerms(new Terms { TermName = name, TermStartDate = Day, TermEndDate = Day.AddMonths(4) }));
        Terms term = fx.Service.GetAllTerms().Single(x => x.TermName == name);
        term.TermEndDate = Day.AddMonths(5);
        Assert.True(fx.Service.UpdateTerms(term));
        Assert.Equal(Day.AddMonths(5), fx.Service.GetAllTerms().Single(x => x.TermId == term.TermId).TermEndDate);
        Assert.True(fx.Service.DeleteTerms(term.TermId));
        Assert.DoesNotContain(fx.Service.GetAllTerms(), x => x.TermId == term.TermId);
    }

    // Weekly reports: per teacher, and all of them with the author's name.
    [Fact]
    public void WeeklyReports()
    {
        var t = fx.MakeTeacher();
        using (var db = fx.Db())
        {
            db.AddToWeeklys(new Weeklys { WeeklyUserId = t.SysUserID, WeeklyTitle = "w1", WeeklyContent = "c", NowDate = Day });
            db.AddToWeeklys(new Weeklys { WeeklyUserId = t.SysUserID, WeeklyTitle = "w2", NowDate = Day.AddDays(7) });
            db.SaveChanges();
        }
        Assert.Contains(fx.Service.GetAllTeachInfo(), x => x.SysUserID == t.SysUserID);
        Assert.Equal(2, fx.Service.GetAllWeekly().Count(w => w.WeeklyUserId == t.SysUserID));
        WeeklyEntity[] mine = fx.Service.GetAllWeeklyEx().Where(w => w.WeeklyUserId == t.SysUserID).OrderBy(w => w.NowDate).ToArray();
        Assert.Equal(new[] { "w1", "w2" }, mine.Select(w => w.WeeklyTitle));
        Assert.All(mine, w => Assert.Equal(t.RealName, w.RealName));
        Assert.Equal("c", mine[0].WeeklyContent);
    }

    // A student's usage: the works made for the class's exercises, their history, and the statistics by exercise, student and month.
    [Fact]
    public void StudentUsage()
    {
        var t = fx.MakeTeacher();
        var c = fx.MakeClass();
        var s = fx.MakeStudent(c.ClassSetID);
        var e = MakeExer(t.SysUserID, c.ClassSetID);
        Assert.Contains(fx.Service.GetAllClassSet(), x => x.ClassSetID == c.ClassSetID);
        // Before the student starts work, the class's type "0" exercise is offered to the student.
        Assert.Equal(e.TeachExerID, fx.Service.GetExerByClassSetId(c.ClassSetID, "0", s.SysUserID).Single().TeachExerID);
        fx.Service.AddStuExer(new StuExer { TeachExerID = e.TeachExerID, SysUserID = s.SysUserID, CommentState = "0", ExerState = "0", DeadLine = e.ExerEndTime });
        // Once a StuExer row exists for the student, the exercise is no longer offered.
        Assert.Empty(fx.Service.GetExerByClassSetId(c.ClassSetID, "0", s.SysUserID));
        Assert.Equal(s.SysUserID, fx.Service.GetStudentById(s.SysUserID).SysUserID);

        // The student revised the work once: the window records it in the history, with its analysis, once.
        StuExer work;
        using (var db = fx.Db())
        {
            work = db.StuExer.Single(x => x.SysUserID == s.SysUserID);
            work.ExerState = "2";
            work.WriteCount = 1;
            work.StuExerContent = "I write.";
            work.StuExerSubmitTime = Day.AddDays(1);
            db.AddToStuExerWordInfo(new StuExerWordInfo { StuExerId = work.StuExerID, WordInfoContent = "words" });
            db.SaveChanges();
        }
        // No history yet: the service answers -1, not 0.
        Assert.Equal(-1, fx.Service.GetWriteCountByStuExerid(work.StuExerID));
        // AddHistoryExer copies the work's content into a history row. AddStuHistoryExerAnaly
        // copies its word analysis, for write count 1, into StuHisExerWordInfo. Both are needed
        // for the checks below.
        fx.Service.AddHistoryExer(work.StuExerID);
        fx.Service.AddStuHistoryExerAnaly(1, work.StuExerID);
        Assert.Equal(1, fx.Service.GetWriteCountByStuExerid(work.StuExerID));
        using (var db = fx.Db())
        {
            StuHistoryExer h = db.StuHistoryExer.Single(x => x.StuExerID == work.StuExerID);
            Assert.Equal("I write.", h.StuExerContent);
            Assert.Equal("words", db.StuHisExerWordInfo.Single(x => x.StuHisExerId == h.StuHistoryExerID).WordInfoContent);
        }
        // The work has no file, so the look-up gives null.
        Assert.Null(fx.Service.GetStuExerFileByExerId(work.StuExerID));

        var filter = Range();
        filter.classSetId = c.ClassSetID;
        PageInfo page;
        TeachExerStatistic byExer = fx.Service.GetTeachExerFilterByPage(out page, filter, Page(18, 0)).Single();
        Assert.Equal(e.TeachExerID, byExer.TeachExerID);
        // One work exists for the exercise, so stuExerCount is 1.
        Assert.Equal(1, byExer.stuExerCount);
        StuExerStatistic byStu = fx.Service.GetStuExerFilterByPage(out page, filter, Page(18, 0)).Single();
        Assert.Equal(s.SysUserID, byStu.StudentId);
        Assert.Equal(1, byStu.CompleteCount);
        StuExerStatistic byMonth = fx.Service.GetStuExerFilterByMonth(filter).Single();
        // The one submission falls in month 3, the month of Day.
        Assert.Equal(Tuple.Create(3, 1), Tuple.Create(byMonth.Month, byMonth.MonthCount));
        StuExerStatistic comments = fx.Service.GetStuExerStatisticByFilter(new StuExerFilter { TeachExerID = e.TeachExerID, PublishTime = filter.DStart, ExerEndTime = filter.DEnd, ExerType = "0" }).Single();
        // CommentState "0" counts as not yet commented, so that count and the total are both 1.
        Assert.Equal(Tuple.Create(1, 1), Tuple.Create(comments.NoCommentCount, comments.AllCommentCount));
    }

    // Teachers' usage by department: exercises per teacher, comment states, months, and exercises per term of a year.
    [Fact]
    public void TeacherUsage()
    {
        var d = fx.Add(new Department { DepartmentName = ServiceFixture.Unique("dep") });
        var t = fx.MakeTeacher(d.DepartmentID);
        var c = fx.MakeClass();
        var s = fx.MakeStudent(c.ClassSetID);
        var e = MakeExer(t.SysUserID, c.ClassSetID);
        // A second exercise one hour later, so the teacher has 2 in the window.
        MakeExer(t.SysUserID, c.ClassSetID, 1);
        // CommentState "2" is expected to count as a completed comment: complete 1 of all 1.
        fx.Service.AddStuExer(new StuExer { TeachExerID = e.TeachExerID, SysUserID = s.SysUserID, CommentState = "2", ExerState = "2" });
        Assert.Contains(fx.Service.GetAllDepartment(), x => x.DepartmentID == d.DepartmentID);

        var filter = Range();
        filter.DepartmentId = d.DepartmentID;
        PageInfo page;
        TeachExerStatistic perTeacher = fx.Service.GetTeachExerFilterByPage(out page, filter, Page(18, 0)).Single();
        Assert.Equal(Tuple.Create((int?)t.SysUserID, t.RealName, 2), Tuple.Create(perTeacher.CreateUserId, perTeacher.UserName, perTeacher.teaExerCount));
        StuExerStatistic comments = fx.Service.GetStuExerFilterByPage(out page, filter, Page(18, 0)).Single();
        Assert.Equal(Tuple.Create((int?)t.SysUserID, 1, 1), Tuple.Create(comments.TeacherId, comments.CompleteCommentCount, comments.AllCommentCount));
        StuExerStatistic byMonth = fx.Service.GetStuExerFilterByMonth(filter).Single();
        // Both exercises were made in month 3, so the month count is 2.
        Assert.Equal(Tuple.Create((int?)t.SysUserID, 3, 2), Tuple.Create(byMonth.TeacherId, byMonth.Month, byMonth.MonthCount));
        StuExerStatistic byExer = fx.Service.GetStuExerStatisticByFilter(new StuExerFilter { SysUserID = t.SysUserID, PublishTime = filter.DStart, ExerEndTime = filter.DEnd, ExerType = "0" }).Single();
        Assert.Equal(e.TeachExerID, byExer.TeachExerID);

        string term = ServiceFixture.Unique("term");
        // The term runs from 5 days before Day to 20 days after it, so both exercises fall inside
        // it. The test asks only for at least 2, as other rows in the shared database may fall in
        // the same term.
        fx.Add(new Terms { TermName = term, TermStartDate = Day.AddDays(-5), TermEndDate = Day.AddDays(20) });
        Assert.True(fx.Service.GetTeachExerStatisticByAllTerm(Day.Year).Single(x => x.TermName == term).TermCount >= 2);
        // A year later the term must not appear at all.
        Assert.DoesNotContain(fx.Service.GetTeachExerStatisticByAllTerm(Day.Year + 1), x => x.TermName == term);
    }
}
