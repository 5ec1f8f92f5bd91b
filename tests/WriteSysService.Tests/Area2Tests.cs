using System;
using System.Linq;
using WriteSysEntity.DB;
using Xunit;

[Collection("service")]
public class Area2Tests
{
    private readonly ServiceFixture fx;
    public Area2Tests(ServiceFixture fx) { this.fx = fx; }

    // J15: the marking list of an assignment shows each essay with its student.
    [Fact]
    public void PickSubmissionsToMark()
    {
        var w = World.Make(fx, "a", "b");
        var list = fx.Service.getStuExerInfoAllStu(w.Exer.TeachExerID);
        Assert.Equal(new[] { w.Names[0], w.Names[1] }, list.OrderBy(e => e.StuExerID).Select(e => e.RealName));
        var one = fx.Service.GetStuExerById(w.Essays[0].StuExerID);
        Assert.Equal("a", one.StuExerContent);
    }
}

/// <summary>A class with a teacher, one assignment given to it, and one essay per text by a student each.</summary>
public class World
{
    public ClassSet Class; public Teacher Teacher; public TeachExer Exer; public string[] Names; public StuExer[] Essays;

    public static World Make(ServiceFixture fx, params string[] texts)
    {
        var w = new World();
        using (var db = fx.Db())
        {
            w.Class = new ClassSet { ClassName = ServiceFixture.Unique("class") };
            w.Teacher = new Teacher { SysUserName = ServiceFixture.Unique("t"), RealName = "T" };
            db.AddToClassSet(w.Class);
            db.AddToTeacher(w.Teacher);
            db.SaveChanges();
            w.Exer = new TeachExer { TeachExerTitle = ServiceFixture.Unique("exer"), SysUserID = w.Teacher.SysUserID, IfHandWrite = "0", ExerEndTime = DateTime.Now.AddDays(7),
                IfPublish = "1", IfTimeExer = "0", ExerType = "0", IfShowWord = "0", IfShowSent = "0", ExerMakeTime = DateTime.Now };
            db.AddToTeachExer(w.Exer);
            db.SaveChanges();
            db.AddToTeachExerClass(new TeachExerClass { TeachExerId = w.Exer.TeachExerID, ClassSetId = w.Class.ClassSetID });
            w.Names = texts.Select(t => ServiceFixture.Unique("stu")).ToArray();
            w.Essays = w.Names.Select((n, i) => new StuExer { TeachExerID = w.Exer.TeachExerID, StuExerTitle = "essay", StuExerContent = texts[i], CommentState = "0", ExerState = "2",
                Student = new Student { SysUserName = n, RealName = n, ClassSetID = w.Class.ClassSetID } }).ToArray();
            foreach (var e in w.Essays) db.AddToStuExer(e);
            db.SaveChanges();
        }
        return w;
    }
}
