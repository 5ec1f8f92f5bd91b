using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using Xunit;

/// <summary>
/// One teacher's published exercise E (type "0") set to class A (students S1, S2, both submitted) and class B
/// (student S3, still writing), plus an exam X (type "1") that S1 submitted.
/// </summary>
class Area3World
{
    public readonly string Tag = ServiceFixture.Unique("a3");
    public Teacher Teacher; public ClassSet A, B; public Student S1, S2, S3;
    public TeachExer E, X; public StuExer E1, E2, E3, X1;

    public Area3World(ServiceFixture fx)
    {
        using (var db = fx.Db())
        {
            Teacher = new Teacher { RealName = Tag + "t", SysUserName = Tag + "t" };
            A = new ClassSet { ClassName = Tag + "A" };
            B = new ClassSet { ClassName = Tag + "B" };
            db.AddToTeacher(Teacher); db.AddToClassSet(A); db.AddToClassSet(B);
            db.SaveChanges();
            S1 = Stu(db, "s1", A); S2 = Stu(db, "s2", A); S3 = Stu(db, "s3", B);
            E = Exer(db, "0"); X = Exer(db, "1");
            db.SaveChanges();
            db.AddToTeachExerClass(new TeachExerClass { TeachExerId = E.TeachExerID, ClassSetId = A.ClassSetID });
            db.AddToTeachExerClass(new TeachExerClass { TeachExerId = E.TeachExerID, ClassSetId = B.ClassSetID });
            E1 = Work(db, E, S1, "2", 80, "The cat sat on the mat. The cat was happy.");
            E2 = Work(db, E, S2, "2", 60, "A dog ran.");
            E3 = Work(db, E, S3, "1", null, "Unfinished");
            X1 = Work(db, X, S1, "2", 90, "Exam text.");
            db.SaveChanges();
        }
    }

    Student Stu(WriteSysEntities db, string name, ClassSet c)
    {
        var s = new Student { SysUserName = Tag + name, RealName = Tag + name, ClassSetID = c.ClassSetID };
        db.AddToStudent(s);
        return s;
    }

    TeachExer Exer(WriteSysEntities db, string type)
    {
        var e = new TeachExer { TeachExerTitle = Tag + type, SysUserID = Teacher.SysUserID, ExerType = type, IfPublish = "1", IfHandWrite = "0", IfTimeExer = "0",
            IfShowWord = "0", IfShowSent = "0", ExerMakeTime = new DateTime(2031, 3, 10), ExerEndTime = new DateTime(2031, 3, 20) };
        db.AddToTeachExer(e);
        return e;
    }

    StuExer Work(WriteSysEntities db, TeachExer e, Student s, string state, double? score, string text)
    {
        var w = new StuExer { TeachExerID = e.TeachExerID, SysUserID = s.SysUserID, ExerState = state, CommentState = state == "2" ? "2" : "0",
            TeacherScore = score, StuExerContent = text, StuExerTitle = Tag };
        db.AddToStuExer(w);
        return w;
    }
}

[Collection("service")]
public class Area3Tests
{
    private readonly ServiceFixture fx;
    public Area3Tests(ServiceFixture fx) { this.fx = fx; }

    // J24: the teacher's published exercises, then the submitted works of one class for one of them.
    [Fact]
    public void J24_ScoreStatisticsPerAssignment()
    {
        var w = new Area3World(fx);
        var exers = fx.Service.GetTeachExerByTeachIdAndExerTypeOrPubState(w.Teacher.SysUserID, "1", "0");
        Assert.Equal(new[] { w.E.TeachExerID }, exers.Select(e => e.TeachExerID));
        Assert.Contains(fx.Service.GetExerByCIdOrPublishState(w.A.ClassSetID, "1", "0"), e => e.TeachExerID == w.E.TeachExerID);
        var works = fx.Service.GetAllStuExerByExerTypeClass("0", w.A.ClassSetID).Where(p => p.TeachExerID == w.E.TeachExerID && p.ExerState == "2").ToList();
        Assert.Equal(70, works.Average(p => p.TeacherScore));
        Assert.Equal(3, fx.Service.GetAllStuExerByExerType("0").Count(p => p.TeachExerID == w.E.TeachExerID));
    }

    // J25: a student's submitted works of one type, with the exercise's title and the student's name.
    [Fact]
    public void J25_ScoreStatisticsPerStudent()
    {
        var w = new Area3World(fx);
        var works = fx.Service.GetStuExerEntityByFilterAndStuId(w.S1.SysUserID, new StuExerFilter { ExerState = "2", ExerType = "0" });
        var one = Assert.Single(works);
        Assert.Equal(80, one.TeacherScore);
        Assert.Equal(w.E.TeachExerTitle, one.TeachExerTitle);
        Assert.Equal(w.S1.RealName, one.RealName);
    }
}
