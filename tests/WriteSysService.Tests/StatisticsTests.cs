/*
 * Builds a small set of rows for each test and checks the service's statistics and analysis
 * operations against counts that follow from those rows. The rows are one teacher, two classes,
 * three students, and an exercise and an exam with students' works, all tagged with a unique
 * prefix. StatisticsWorld writes straight to the database through the fixture's contexts. Each
 * test then adds its own extra rows and calls fx.Service over the hosted channel. Both test
 * classes share the "service" collection fixture, so other tests' rows sit in the same database.
 * That is why assertions filter by this world's ids or names, use Contains, or compare with
 * at-least counts.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using Xunit;

/// <summary>
/// One teacher's published exercise E (type "0") set to class A (students S1, S2, both submitted) and class B
/// (student S3, still writing), plus an exam X (type "1") that S1 submitted.
/// </summary>
class StatisticsWorld
{
    /// <summary>
    /// Every name this world writes starts with this run-unique prefix, so tests can find their own
    /// terms, check types and exercises among everyone else's rows.
    /// </summary>
    public readonly string Tag = ServiceFixture.Unique("a3");
    public Teacher Teacher; public ClassSet A, B; public Student S1, S2, S3;
    public TeachExer E, X; public StuExer E1, E2, E3, X1;

    /// <summary>
    /// Saves twice because Stu, Exer and Work copy ids into foreign-key fields rather than setting
    /// navigation properties, and those ids exist only after a save.
    /// </summary>
    public StatisticsWorld(ServiceFixture fx)
    {
        using (var db = fx.Db())
        {
            Teacher = new Teacher { RealName = Tag + "t", SysUserName = Tag + "t" };
            A = new ClassSet { ClassName = Tag + "A" };
            B = new ClassSet { ClassName = Tag + "B" };
            db.AddToTeacher(Teacher); db.AddToClassSet(A); db.AddToClassSet(B);
            // Gives Teacher, A and B their ids, which Stu and Exer read next.
            db.SaveChanges();
            S1 = Stu(db, "s1", A); S2 = Stu(db, "s2", A); S3 = Stu(db, "s3", B);
            E = Exer(db, "0"); X = Exer(db, "1");
            // Gives E, X and the students their ids before the class links and works copy them.
            db.SaveChanges();
            // E is set to both classes; X gets no class rows at all.
            db.AddToTeachExerClass(new TeachExerClass { TeachExerId = E.TeachExerID, ClassSetId = A.ClassSetID });
            db.AddToTeachExerClass(new TeachExerClass { TeachExerId = E.TeachExerID, ClassSetId = B.ClassSetID });
            // E1 has 10 words in 2 sentences (6 and 4 words); the readability and word-split tests
            // rely on this exact text.
            E1 = Work(db, E, S1, "2", 80, "The cat sat on the mat. The cat was happy.");
            E2 = Work(db, E, S2, "2", 60, "A dog ran.");
            // State "1" with no score, so Work gives it CommentState "0": the one unmarked,
            // unsubmitted work of E.
            E3 = Work(db, E, S3, "1", null, "Unfinished");
            X1 = Work(db, X, S1, "2", 90, "Exam text.");
            db.SaveChanges();
        }
    }

    /// <summary>E1's first sentence and E2's sentence in the sentence library, each word with its part of speech.</summary>
    public StuExerSent Sentences(ServiceFixture fx)
    {
        // Needs the constructor's saved ids for E1 and E2, so call it only on a built world; the
        // returned sentence has its id once the save below has run.
        using (var db = fx.Db())
        {
            // Tokens are space-separated with the full stop as its own token, giving 7 index rows
            // here and 4 for E2, 11 in all.
            var one = Sent(db, E1, "The cat sat on the mat .", "DT NN VBD IN DT NN .");
            Sent(db, E2, "A dog ran .", "DT NN VBD .");
            db.SaveChanges();
            return one;
        }
    }

    /// <summary>
    /// Words and tags must split into the same count, or the tag lookup runs past its array.
    /// SentContent drops the space before the stop, e.g. "A dog ran ." becomes "A dog ran.". Index
    /// rows attach through the StuExerSent navigation property, so the sentence needs no id yet.
    /// </summary>
    StuExerSent Sent(WriteSysEntities db, StuExer w, string words, string tags)
    {
        var sent = new StuExerSent { StuExerID = w.StuExerID, SentContent = words.Replace(" .", ".") };
        db.AddToStuExerSent(sent);
        string[] ws = words.Split(' '), ts = tags.Split(' ');
        for (int i = 0; i < ws.Length; i++)
            db.AddToStuExerSentIndex(new StuExerSentIndex { StuExerSent = sent, WordName = ws[i], PartOfSpeech = ts[i], OrderNumber = i });
        return sent;
    }

    Student Stu(WriteSysEntities db, string name, ClassSet c)
    {
        var s = new Student { SysUserName = Tag + name, RealName = Tag + name, ClassSetID = c.ClassSetID };
        db.AddToStudent(s);
        return s;
    }

    /// <summary>
    /// Every exercise is published, made on 10 March 2031 and due 20 March 2031; the term and
    /// date-range tests depend on these two dates.
    /// </summary>
    TeachExer Exer(WriteSysEntities db, string type)
    {
        var e = new TeachExer { TeachExerTitle = Tag + type, SysUserID = Teacher.SysUserID, ExerType = type, IfPublish = "1", IfHandWrite = "0", IfTimeExer = "0",
            IfShowWord = "0", IfShowSent = "0", ExerMakeTime = new DateTime(2031, 3, 10), ExerEndTime = new DateTime(2031, 3, 20) };
        db.AddToTeachExer(e);
        return e;
    }

    /// <summary>
    /// CommentState follows ExerState: "2" (submitted) gives "2", anything else gives "0".
    /// </summary>
    StuExer Work(WriteSysEntities db, TeachExer e, Student s, string state, double? score, string text)
    {
        var w = new StuExer { TeachExerID = e.TeachExerID, SysUserID = s.SysUserID, ExerState = state, CommentState = state == "2" ? "2" : "0",
            TeacherScore = score, StuExerContent = text, StuExerTitle = Tag };
        db.AddToStuExer(w);
        return w;
    }
}

/// <summary>
/// Shares the one hosted service and database with every other "service" collection class.
/// </summary>
[Collection("service")]
public class StatisticsTests
{
    private readonly ServiceFixture fx;
    public StatisticsTests(ServiceFixture fx) { this.fx = fx; }

    // The teacher's published exercises, then the submitted works of one class for one of them.
    [Fact]
    public void ScoreStatisticsPerAssignment()
    {
        var w = new StatisticsWorld(fx);
        // The second argument is the publish state and the third the exercise type, so published
        // type "0" leaves only E, not the exam X.
        var exers = fx.Service.GetTeachExerByTeachIdAndExerTypeOrPubState(w.Teacher.SysUserID, "1", "0");
        Assert.Equal(new[] { w.E.TeachExerID }, exers.Select(e => e.TeachExerID));
        Assert.Contains(fx.Service.GetExerByCIdOrPublishState(w.A.ClassSetID, "1", "0"), e => e.TeachExerID == w.E.TeachExerID);
        var works = fx.Service.GetAllStuExerByExerTypeClass("0", w.A.ClassSetID).Where(p => p.TeachExerID == w.E.TeachExerID && p.ExerState == "2").ToList();
        // Class A's submitted works of E score 80 and 60, averaging 70.
        Assert.Equal(70, works.Average(p => p.TeacherScore));
        // Class B's only work of E is E3, listed although it is unsubmitted, since only the
        // exercise is filtered here.
        Assert.Equal(new[] { w.E3.StuExerID }, fx.Service.GetAllStuExerByExerTypeClass("0", w.B.ClassSetID).Where(p => p.TeachExerID == w.E.TeachExerID).Select(p => p.StuExerID));
        // E1, E2 and E3 are all type-"0" works of E.
        Assert.Equal(3, fx.Service.GetAllStuExerByExerType("0").Count(p => p.TeachExerID == w.E.TeachExerID));
    }

    // A student's submitted works of one type, with the exercise's title and the student's name.
    [Fact]
    public void ScoreStatisticsPerStudent()
    {
        var w = new StatisticsWorld(fx);
        // S1 also has the exam work X1, which the type "0" filter leaves out, so exactly E1
        // remains.
        var works = fx.Service.GetStuExerEntityByFilterAndStuId(w.S1.SysUserID, new StuExerFilter { ExerState = "2", ExerType = "0" });
        var one = Assert.Single(works);
        Assert.Equal(80, one.TeacherScore);
        Assert.Equal(w.E.TeachExerTitle, one.TeachExerTitle);
        Assert.Equal(w.S1.RealName, one.RealName);
    }

    // A work's trend over its rewrites.
    [Fact]
    public void ScoreTrend()
    {
        var w = new StatisticsWorld(fx);
        using (var db = fx.Db())
        {
            db.AddToStuHistoryExer(new StuHistoryExer { StuExerID = w.E1.StuExerID, WriteCount = 1, TeacherScore = 50, ExerState = "2", CommentState = "2" });
            db.AddToStuHistoryExer(new StuHistoryExer { StuExerID = w.E1.StuExerID, WriteCount = 2, TeacherScore = 75, ExerState = "2", CommentState = "2" });
            db.SaveChanges();
        }
        // Ordered here so the check does not depend on the order the service returns.
        var his = fx.Service.GetHisExerByStuExerId(w.E1.StuExerID).OrderBy(h => h.WriteCount);
        Assert.Equal(new double?[] { 50, 75 }, his.Select(h => h.TeacherScore));
    }

    // Writing features of the submitted works of an exercise, and of a work's earlier version.
    [Fact]
    public void WritingFeatureCounts()
    {
        var w = new StatisticsWorld(fx);
        // Builds a word unique to this run from the tag, so the dictionary entry below meets no
        // other test's word info.
        string adv = "zq" + w.Tag.Substring(2).Replace('0', 'o').Replace('1', 'l');
        StuHistoryExer his = new StuHistoryExer { StuExerID = w.E1.StuExerID, WriteCount = 1, ExerState = "2", CommentState = "2" };
        using (var db = fx.Db())
        {
            // The entry is stored upper-cased with a space on each side, while the word info holds
            // the bare lower-case word. The expected advanced-word count of 1 rests on these two
            // matching, with "plain" having no entry.
            db.AddToWordDict(new WordDict { Word = " " + adv.ToUpper() + " ", WordLevelID = 2, CategoryID = 1 });
            db.AddToStuExerWordInfo(new StuExerWordInfo { StuExerId = w.E1.StuExerID, WordInfoContent = adv });
            db.AddToStuExerWordInfo(new StuExerWordInfo { StuExerId = w.E1.StuExerID, WordInfoContent = "plain" });
            db.AddToStuExerRelativePronoun(new StuExerRelativePronoun { StuExerId = w.E1.StuExerID, RelativePronounContent = "which" });
            db.AddToStuExerThirdPerson(new StuExerThirdPerson { StuExerId = w.E1.StuExerID, ThirdPersonContent = "he" });
            db.AddToStuExerThirdPerson(new StuExerThirdPerson { StuExerId = w.E1.StuExerID, ThirdPersonContent = "she" });
            db.AddToStuExerNegativeWord(new StuExerNegativeWord { StuExerId = w.E1.StuExerID });
            db.AddToStuHistoryExer(his);
            // Gives his its id, which the history negative-word rows copy.
            db.SaveChanges();
            db.AddToStuHisExerNegativeWord(new StuHisExerNegativeWord { StuHisExerId = his.StuHistoryExerID });
            db.AddToStuHisExerNegativeWord(new StuHisExerNegativeWord { StuHisExerId = his.StuHistoryExerID });
            db.SaveChanges();
        }
        var works = fx.Service.GetStuExerEntityByFilterAndTeachExerId(w.E.TeachExerID, new StuExerFilter { ExerState = "2" });
        // E3 is left out because its state is "1".
        Assert.Equal(new[] { w.E1.StuExerID, w.E2.StuExerID }, works.Select(m => m.StuExerID));
        int id = w.E1.StuExerID;
        // Expected in order: one advanced word, one relative pronoun, two third-person rows, one
        // negative-word row.
        Assert.Equal(new[] { 1, 1, 2, 1 }, new[] { fx.Service.GetAdvanceWordCount(id), fx.Service.GetRelativeCount(id), fx.Service.GetThirdCount(id), fx.Service.GetDemproCount(id) });
        var hisList = fx.Service.GetAllStuHistoryExerByStuExerId(id);
        // Single: E1 has only this one history row.
        Assert.Equal(2, fx.Service.GetHisDemproCount(Assert.Single(hisList).StuHistoryExerID));
    }

    // The indefinite-pronoun and proverb counts of a work and of its earlier version count the rows.
    [Fact]
    public void PronounAndProverbCountsCountRows()
    {
        var w = new StatisticsWorld(fx);
        var his = new StuHistoryExer { StuExerID = w.E1.StuExerID, WriteCount = 1, ExerState = "2", CommentState = "2" };
        using (var db = fx.Db())
        {
            db.AddToStuHistoryExer(his);
            db.SaveChanges();
            int h = his.StuHistoryExerID;
            // Four sentence-info rows each on the work and on its history; these are what the
            // sign-index counts return.
            for (int i = 0; i < 4; i++) { db.AddToStuExerSentInfo(new StuExerSentInfo { StuExerId = w.E1.StuExerID }); db.AddToStuHisExerSentInfo(new StuHisExerSentInfo { StuHisExerId = h }); }
            // Two proverb rows on each side, plus two history relative-pronoun rows.
            for (int i = 0; i < 2; i++) { db.AddToStuExerTheProverb(new StuExerTheProverb { StuExerId = w.E1.StuExerID }); db.AddToStuHisExerTheProverb(new StuHisExerTheProverb { StuHisExerId = h }); db.AddToStuHisExerRelativePronoun(new StuHisExerRelativePronoun { StuHisExerId = h }); }
            for (int i = 0; i < 3; i++) db.AddToStuHisExerThirdPerson(new StuHisExerThirdPerson { StuHisExerId = h });
            db.SaveChanges();
        }
        int id = w.E1.StuExerID, hid = his.StuHistoryExerID;
        Assert.Equal(new[] { 4, 2 }, new[] { fx.Service.GetSignIndexCount(id), fx.Service.GetProverbCount(id) });
        // History counts in order: three third-person, two relative, four sign-index, two proverb.
        Assert.Equal(new[] { 3, 2, 4, 2 }, new[] { fx.Service.GetHisThirdCount(hid), fx.Service.GetHisRelativeCount(hid), fx.Service.GetHisSignIndexCount(hid), fx.Service.GetHisProverbCount(hid) });
    }

    // The teacher's exercises in a term with their marking states, and the exercises set per term.
    [Fact]
    public void UsageStatisticsByTerm()
    {
        var w = new StatisticsWorld(fx);
        using (var db = fx.Db())
        {
            // March 2031 holds the making dates of both E and X, so its TermCount is 2 across
            // types; April holds none, giving 0.
            db.AddToTerms(new Terms { TermName = w.Tag + "in", TermStartDate = new DateTime(2031, 3, 1), TermEndDate = new DateTime(2031, 3, 31) });
            db.AddToTerms(new Terms { TermName = w.Tag + "out", TermStartDate = new DateTime(2031, 4, 1), TermEndDate = new DateTime(2031, 4, 30) });
            db.SaveChanges();
        }
        var terms = fx.Service.GetTeachExerStatisticByTerms(w.Teacher.SysUserID);
        Assert.Equal(2, terms.Single(t => t.TermName == w.Tag + "in").TermCount);
        Assert.Equal(0, terms.Single(t => t.TermName == w.Tag + "out").TermCount);
        // Published type-"0" exercises over all of March: only E.
        var filter = new TeacherExerFilter { teaId = w.Teacher.SysUserID, DStart = new DateTime(2031, 3, 1), DEnd = new DateTime(2031, 3, 31), exerType = "0", publishState = "1" };
        var row = Assert.Single(fx.Service.GetTeachExerFilterByTea(filter));
        // Of E's three works, E3 is unmarked (CommentState "0") and E1 and E2 are marked, giving
        // 1, 2 and 3.
        Assert.Equal(new[] { w.E.TeachExerID, 1, 2, 3 }, new[] { row.TeachExerID.Value, row.NoCommentCount, row.CompleteCommentCount, row.AllCommentCount });
    }

    // A class's submitted works, their readability (one row each, then average, maximum, minimum) and
    // how often each word of the exercise's sentences is used per student.
    [Fact]
    public void ClassTextAnalysis()
    {
        var w = new StatisticsWorld(fx);
        // Adds the sentence-index rows that the word-use analysis reads.
        w.Sentences(fx);
        Assert.Contains(fx.Service.GetTeachExerByClassSetId(w.A.ClassSetID), e => e.TeachExerID == w.E.TeachExerID);
        Assert.Equal(new[] { w.S1.SysUserID, w.S2.SysUserID }, fx.Service.GetStudentByClassAndTeaExer(w.A.ClassSetID, w.E.TeachExerID).Select(s => s.SysUserID).OrderBy(i => i));
        var works = fx.Service.getStuExerInfoAllStuByExerState(w.E.TeachExerID, "2");
        Assert.Equal(new[] { w.S1.RealName, w.S2.RealName }, works.Select(m => m.RealName));
        // Copies each work into a bare entity carrying only these four fields before handing it to
        // the analyses.
        var plain = works.Select(m => new StuExerEntity { SysUserID = m.SysUserID, RealName = m.RealName, StuExerID = m.StuExerID, StuExerContent = m.StuExerContent }).ToArray();
        var read = fx.Service.GetStuExerReadAnalysis(plain);
        // One row per student, then the service's average, maximum and minimum rows, named by
        // these labels.
        Assert.Equal(new[] { w.S1.RealName, w.S2.RealName, "平均值", "最大值", "最小值" }, read.Select(r => r.StudentName));
        // For S1: 10 words in 2 sentences of 6 and 4 words, so longest 6, shortest 4, mean 5.
        Assert.Equal(new double[] { 10, 2, 6, 4, 5 }, new[] { read[0].wordCount, read[0].sentCount, read[0].sentMaxLen, read[0].sentMinLen, read[0].sentAvgLen });
        // Word counts 10 and 3 give average 6.5, maximum 10 and minimum 3.
        Assert.Equal(new double[] { 6.5, 10, 3 }, read.Skip(2).Select(r => r.wordCount));
        var index = fx.Service.GetStuExerSentIndexByTeachExerId(w.E.TeachExerID);
        // 7 tokens from E1's first sentence plus 4 from E2's, stops included.
        Assert.Equal(11, index.Length);
        var use = fx.Service.GetStuExerWordUseInfoEntity(index, plain);
        // Distinct words in first-use order, lower-cased, with the stops left out: "The" and "the"
        // count once.
        Assert.Equal(new[] { "the", "cat", "sat", "on", "mat", "a", "dog", "ran" }, use.Select(u => u.WordName));
        var cat = use.Single(u => u.WordName == "cat");
        // S1 uses "cat" twice in 10 words, 2/10×100 = 20.0; S2 never, 0. The average use is
        // (2+0)/2 = 1.
        Assert.Equal(new[] { 2, 0 }, cat.stuUseWordPre.Select(p => p.Num));
        Assert.Equal(new[] { 20.0, 0 }, cat.stuUseWordPre.Select(p => p.preNum));
        Assert.Equal(1, cat.avguse);
        Assert.Equal(new[] { w.E2.StuExerID }, fx.Service.getStuExerInfoByStuList(w.E.TeachExerID, new[] { w.S2.SysUserID }).Select(m => m.StuExerID));
    }

    // Part-of-speech shares per student, over the words (not the punctuation) of the submitted works.
    [Fact]
    public void PartOfSpeechAnalysis()
    {
        var w = new StatisticsWorld(fx);
        w.Sentences(fx);
        // Only submitted works count, so S3 (state "1") gets no row and two rows remain.
        var rows = fx.Service.getStuExerWordClassAnalysis(w.E.TeachExerID, "2");
        var s1 = rows.Single(r => r.stuid == w.S1.SysUserID);
        // Only E1's first sentence is indexed: 7 tokens, of which 6 are words once the stop is
        // dropped.
        Assert.Equal(6, s1.allWord);
        Assert.Equal(new[] { 1, 2 }, new[] { s1.wordNum[1], s1.wordNum[4] });
        // A tag used twice among 6 words: 2/6 rounded to three places is 0.333.
        Assert.Equal(0.333, s1.wordClassNum[4]);
        Assert.Equal(2, rows.Length);
    }

    // The base-verb share takes the VB, VBZ and VBP words together.
    [Fact]
    public void BaseVerbsOfAllThreeTags()
    {
        var w = new StatisticsWorld(fx);
        using (var db = fx.Db())
        {
            // Indexed directly, without Sentences, so S1's only index rows are these five words.
            var sent = new StuExerSent { StuExerID = w.E1.StuExerID, SentContent = "They go and he goes to swim." };
            db.AddToStuExerSent(sent);
            string[] words = { "They", "go", "he", "goes", "swim" }, tags = { "PRP", "VBP", "PRP", "VBZ", "VB" };
            for (int i = 0; i < words.Length; i++)
                db.AddToStuExerSentIndex(new StuExerSentIndex { StuExerSent = sent, WordName = words[i], PartOfSpeech = tags[i], OrderNumber = i });
            db.SaveChanges();
        }
        var s1 = fx.Service.getStuExerWordClassAnalysis(w.E.TeachExerID, "2").Single(r => r.stuid == w.S1.SysUserID);
        // go (VBP), goes (VBZ) and swim (VB) make 3 of 5 words, 3/5 = 0.6.
        Assert.Equal(new[] { 3.0, 0.6 }, new[] { s1.wordNum[0], s1.wordClassNum[0] });
    }

    // A student sentence found in the corpus by a limited search, then marked up for display.
    [Fact]
    public void MatchAgainstCorpus()
    {
        var w = new StatisticsWorld(fx);
        var sent = w.Sentences(fx);
        // At least two, since other tests' sentences share the library.
        Assert.True(fx.Service.GetAllStuExerSentLibCount() >= 2);
        // The search returns sentences of the WriteSysLinq.DB type, not the entity type the world
        // saves, so matching goes by id.
        WriteSysLinq.DB.StuExerSent[] found; string msg, pattern;
        Assert.Equal(1, fx.Service.StuExerCorpusLimitSearch(out found, out msg, out pattern, 1, "sat", "cat", "the", 1, 2, 1, 0));
        Assert.Contains(found, f => f.StuExerSentId == sent.StuExerSentId);
        string str;
        // Only the presence of the red mark-up in the converted text is checked.
        fx.Service.convertLimitResult(out str, 1, sent.SentContent, "sat", "cat", "the", 1, 2);
        Assert.Contains("<fontcolor=red>", str);
    }

    // The marking checks of an exercise by check type (students counted once), per class, and one
    // student's checks of a type.
    [Fact]
    public void ErrorAnalysisByTag()
    {
        var w = new StatisticsWorld(fx);
        var type = new UserCheckType { UserCheckTypeName = w.Tag };
        using (var db = fx.Db())
        {
            db.AddToUserCheckType(type);
            db.SaveChanges();
            // S1 gets two checks, inserted split 2 before split 1; S3's work E3 gets one.
            db.AddToSentMarkUserCheck(new SentMarkUserCheck { StuExerID = w.E1.StuExerID, SentSplitId = 2, UserCheckTypeId = type.UserCheckTypeId, CheckContent = "b" });
            db.AddToSentMarkUserCheck(new SentMarkUserCheck { StuExerID = w.E1.StuExerID, SentSplitId = 1, UserCheckTypeId = type.UserCheckTypeId, CheckContent = "a" });
            db.AddToSentMarkUserCheck(new SentMarkUserCheck { StuExerID = w.E3.StuExerID, SentSplitId = 1, UserCheckTypeId = type.UserCheckTypeId, CheckContent = "c" });
            db.SaveChanges();
        }
        var all = Assert.Single(fx.Service.getStuExerErrorListInfoAllStu(w.E.TeachExerID));
        Assert.Equal(w.Tag, all.UserCheckTypeName);
        // S1's two checks count as one student; E3 counts though it is unsubmitted.
        Assert.Equal(2, all.stuCount);
        Assert.Equal(new int?[] { w.S1.SysUserID, w.S3.SysUserID }, all.StuIdList.OrderBy(i => i));
        // Restricted to class B, only S3 remains.
        var inB = Assert.Single(fx.Service.getStuExerErrorListInfoByStuClass(w.E.TeachExerID, w.B.ClassSetID));
        Assert.Equal(new int?[] { w.S3.SysUserID }, inB.StuIdList);
        var details = fx.Service.GetStuExerCheckContent(w.S1.SysUserID, type.UserCheckTypeId, w.E.TeachExerID);
        // Expected "a" then "b", the reverse of insertion; ordering by split id or by content both
        // give it.
        Assert.Equal(new[] { "a", "b" }, details.Select(d => d.CheckContent));
    }

    // ContrastStuExerWin lists the teacher's published exercises, an exercise's classes, and a class's students
    // beside their finished works; ContrastContentWin splits the two chosen works into words and compares their use.
    [Fact]
    public void CompareTwoEssays()
    {
        var w = new StatisticsWorld(fx);
        // Single: E is this teacher's only published type-"0" exercise.
        int exer = Assert.Single(fx.Service.GetTeachExerByTeachIdAndExerTypeOrPubState(w.Teacher.SysUserID, "1", "0")).TeachExerID;
        Assert.Equal(new[] { w.A.ClassSetID, w.B.ClassSetID }, fx.Service.GetClassSetbyExerId(exer).Select(c => c.ClassSetID).OrderBy(i => i));
        var works = fx.Service.GetStuExerByExerIdOrClassId(exer, w.A.ClassSetID);
        // A's students in id order, each with their one submitted work of E: S1's text, then S2's.
        var pair = fx.Service.GetStudentByClassSet(w.A.ClassSetID).OrderBy(s => s.SysUserID).Select(s => works.Single(e => e.SysUserID == s.SysUserID && e.ExerState == "2").StuExerContent).ToArray();
        var deal = new SentenceDeal();
        int signs = 0;
        // The same counter is passed by ref to both calls, so it sums the stops: 2 in S1's text
        // and 1 in S2's make 3, while the stops themselves are kept out of the word arrays.
        string[] one = deal.SplitterWord(pair[0], deal.getPattern(2052), ref signs), two = deal.SplitterWord(pair[1], deal.getPattern(2052), ref signs);
        Assert.Equal(new[] { "The", "cat", "sat", "on", "the", "mat", "The", "cat", "was", "happy" }, one);
        Assert.Equal(new[] { "A", "dog", "ran" }, two);
        Assert.Equal(3, signs);
    }

    // EndowedWin lists an exercise's classes and a class's works; EndowedContentWin tags each word of a work
    // with its part of speech (POSTag) beside the tag list (GetAllEndowed), splitting the tagged text at its
    // sentence breaks "\r\n\r\n".
    [Fact]
    public void VocabularyScoring()
    {
        var w = new StatisticsWorld(fx);
        // Unique content lets the test find its own row among every other test's rows.
        string content = ServiceFixture.Unique("endowed");
        using (var db = fx.Db()) { db.AddToEndowed(new Endowed { EndowedContent = content }); db.SaveChanges(); }
        Assert.Contains(fx.Service.GetAllEndowed(), e => e.EndowedContent == content);
        Assert.Contains(fx.Service.GetClassSetbyExerId(w.E.TeachExerID), c => c.ClassSetID == w.A.ClassSetID);
        // Ordered by id; the tag check below expects works[0] to be E1's text.
        var works = fx.Service.getStuExerInfoByStuClass(w.E.TeachExerID, w.A.ClassSetID).OrderBy(e => e.StuExerID).ToArray();
        Assert.Equal(new[] { "2", "2" }, works.Select(e => e.ExerState));
        // The tagged text separates sentences by a blank line; empty pieces are dropped.
        string[] sents = fx.Service.POSTag(works[0].StuExerContent).Split(new[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        // Each token is word/TAG followed by a space, the stop included.
        Assert.Equal(new[] { "The/DT cat/NN sat/VBD on/IN the/DT mat/NN ./. ", "The/DT cat/NN was/VBD happy/NN ./. " }, sents);
    }
}

/// <summary>
/// Joins the same collection, so it also shares the fixture's service and database.
/// </summary>
[Collection("service")]
public class StatisticsRulesTests
{
    private readonly ServiceFixture fx;
    public StatisticsRulesTests(ServiceFixture fx) { this.fx = fx; }

    // The analysis windows list published exercises of any type (type null); unpublished ones stay out.
    [Fact]
    public void PublishStateAndTypeFilters()
    {
        var w = new StatisticsWorld(fx);
        using (var db = fx.Db())
        {
            // Turns the exam X into an unpublished draft in a context of its own.
            var draft = db.TeachExer.Single(e => e.TeachExerID == w.X.TeachExerID);
            draft.IfPublish = "0";
            db.SaveChanges();
        }
        // With type null, any type matches: published gives only E, unpublished only X.
        Assert.Equal(new[] { w.E.TeachExerID }, fx.Service.GetTeachExerByTeachIdAndExerTypeOrPubState(w.Teacher.SysUserID, "1", null).Select(e => e.TeachExerID));
        Assert.Equal(new[] { w.X.TeachExerID }, fx.Service.GetTeachExerByTeachIdAndExerTypeOrPubState(w.Teacher.SysUserID, "0", null).Select(e => e.TeachExerID));
    }

    // Usage statistics count an exercise only when it was made on or after the start and ends by the end.
    [Fact]
    public void UsageStatisticsDateRange()
    {
        var w = new StatisticsWorld(fx);
        // E runs from 10 to 20 March: an end of the 19th cuts it off, and so does a start of the
        // 11th.
        var filter = new TeacherExerFilter { teaId = w.Teacher.SysUserID, DStart = new DateTime(2031, 3, 1), DEnd = new DateTime(2031, 3, 19), exerType = "0", publishState = "1" };
        Assert.Empty(fx.Service.GetTeachExerFilterByTea(filter));
        filter.DStart = new DateTime(2031, 3, 11); filter.DEnd = new DateTime(2031, 3, 31);
        Assert.Empty(fx.Service.GetTeachExerFilterByTea(filter));
    }

    // The read analysis takes an essay in its stored form (flow-document XAML, as DocAnalysisEx hands it on); a student
    // without text still gets a row (all zero), and it counts in the average and the minimum.
    [Fact]
    public void ReadAnalysisOfStoredAndEmptyEssays()
    {
        // Two paragraphs, one with text in the Run's attribute and one in its content; both count:
        // 5 words, 2 sentences, 2 paragraphs.
        string xaml = "<FlowDocument xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Paragraph><Run Text=\"One two three.\" /></Paragraph><Paragraph><Run>Four five.</Run></Paragraph></FlowDocument>";
        var read = fx.Service.GetStuExerReadAnalysis(new[] { new StuExerEntity { RealName = "x", StuExerContent = "" }, new StuExerEntity { RealName = "y", StuExerContent = xaml } });
        Assert.Equal(new double[] { 5, 2, 2 }, new[] { read[1].wordCount, read[1].sentCount, read[1].paragraphCount });
        // The empty essay gives 0 and the other 5, so average 2.5, maximum 5 and minimum 0.
        Assert.Equal(new double[] { 0, 5, 2.5, 5, 0 }, read.Select(r => r.wordCount));
    }
}
