/*
 * Integration tests that call WriteSysService through a shared ServiceFixture in the same order as
 * the client's windows: creating and managing assignments, marking, machine scoring, similarity
 * checks, marking templates, history, shared essays and the file store. Each test builds its own
 * data with World.Make. World.Make writes a class, a teacher, a published exercise and one
 * finished essay per text straight through fx.Db(), then stores each essay's sentences. The tests
 * call fx.Service and assert on what comes back. The private Download helper reads a stored file
 * back in 4096-byte pieces so uploads can be compared byte for byte.
 */
using System;
using System.IO;
using System.Linq;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;
using Xunit;

/// <summary>Assignments and marking, called as the client's windows call them.</summary>
[Collection("service")]
public class AssignmentsTests
{
    /// <summary>
    /// The shared fixture, which xUnit passes to the constructor. It provides the service, database
    /// contexts, uploads and helpers for making students and categories.
    /// </summary>
    private readonly ServiceFixture fx;
    public AssignmentsTests(ServiceFixture fx) { this.fx = fx; }

    // AddExerPractice saves the assignment, gives it to a class, uploads its file and records it, adds an outline.
    [Fact]
    public void CreateAnExercise()
    {
        // With no texts, the world has a class, a teacher and an exercise, but no students or
        // essays.
        var w = World.Make(fx);
        // IfPublish "0" leaves the new assignment unpublished. The returned id links everything
        // that follows.
        int id = fx.Service.AddTeachExer(new TeachExer { TeachExerTitle = ServiceFixture.Unique("new"), SysUserID = w.Teacher.SysUserID, IfHandWrite = "0",
            ExerEndTime = DateTime.Now.AddDays(3), IfPublish = "0", IfTimeExer = "0", ExerType = "0", IfShowWord = "0", IfShowSent = "0", ExerMakeTime = DateTime.Now });
        Assert.True(id > 0);
        fx.Service.InsertTeachExerClass(new TeachExerClass { TeachExerId = id, ClassSetId = w.Class.ClassSetID });
        // Uploads 25000 zero bytes into the named folder. Only the returned relative path is kept,
        // and it is recorded as the file's PhysicalAddress.
        string path = fx.Upload(ServiceFixture.Unique("f") + ".txt", new byte[25000], "作业文件").RelativePath;
        Assert.True(fx.Service.InsertExerFile(new ExerFile { TeachExerID = id, ExerFileName = "f.txt", PhysicalAddress = path }));
        Assert.True(fx.Service.AddTeachExerSection(new TeachExerSection { TeachExerId = id, SectionNum = 1, SectionKey = "Intro" }));
        // Each read-back uses Single, so the class link and the section must each exist exactly
        // once.
        Assert.Equal(w.Class.ClassSetID, fx.Service.GetTeachExerClassByExerId(id).Single().ClassSetId);
        Assert.Equal(path, fx.Service.GetExerFileByExerId(id).PhysicalAddress);
        Assert.Equal("Intro", fx.Service.GetTeachExerSectionByTeachExerId(id).Single().SectionKey);
    }

    // TeachExerManage lists the teacher's assignments with their class and the counts of students, essays and marked essays, edits one, deletes one.
    [Fact]
    public void ManageAssignments()
    {
        // Two essays plus one extra student with no essay. The counts at the next assertion are
        // therefore 3 students, 2 essays and 1 marked essay.
        var w = World.Make(fx, "x", "y");
        fx.MakeStudent(w.Class.ClassSetID);
        var marked = fx.Service.GetStuExerById(w.Essays[0].StuExerID);
        // CommentState "2" is the state the list counts as marked. The second essay keeps "0" and
        // is not counted.
        marked.CommentState = "2";
        Assert.True(fx.Service.UpdateStuExer(marked));
        PageInfo served;
        // World.Make creates a fresh teacher, so this exercise is the teacher's only row and
        // Single holds.
        var row = fx.Service.GetTeachExerByPageAndCondition(out served, new TeacherExerFilter { teaId = w.Teacher.SysUserID, exerType = "0" }, new PageInfo { PageSize = 20, CurrentPage = 1 }).Single();
        Assert.Equal(new object[] { w.Exer.TeachExerID, w.Class.ClassName, 3, 2, 1 },
            new object[] { row.TeachExerID, row.ClassName, row.ShouldSubNum, row.AlreadyDoNum, row.AlreadyCommentNum });
        var exer = fx.Service.GetTeachExerByTeaExerId(w.Exer.TeachExerID);
        exer.TeachExerTitle = "edited";
        Assert.True(fx.Service.UpdateTeachExer(exer));
        Assert.Equal("edited", fx.Service.GetTeachExerByIDEx(w.Exer.TeachExerID).TeachExerTitle);
        // The same exercise asked for under a different teacher id gives null, so the look-up
        // checks who owns the exercise.
        Assert.Null(fx.Service.GetTeachExerByIDAndTeaId(w.Exer.TeachExerID, w.Teacher.SysUserID + 1));
        // Removes the essays and then the class links before the exercise itself, in the order the
        // manage window uses.
        Assert.True(fx.Service.DeleteStuExerByTeachExerId(w.Exer.TeachExerID));
        fx.Service.DeleteTeachExerClassByExerId(w.Exer.TeachExerID);
        Assert.True(fx.Service.DeleteTeachExer(w.Exer.TeachExerID));
        // After deletion the exercise can no longer be found by id.
        Assert.Null(fx.Service.GetTeachExerByID(w.Exer.TeachExerID));
    }

    // AlterExerPracticeAllocate deletes the assignment's category and theme links, then adds the checked ones.
    [Fact]
    public void ReallocateCategoriesAndThemes()
    {
        // Only the exercise id is needed, so the world is made without essays.
        int id = World.Make(fx).Exer.TeachExerID;
        var cats = new[] { fx.MakeCategory().CategoryID, fx.MakeCategory().CategoryID };
        var themes = new[] { new Theme { ThemeName = ServiceFixture.Unique("th") }, new Theme { ThemeName = ServiceFixture.Unique("th") } };
        // The themes are saved straight through the context; SaveChanges fills in their ThemeId
        // values, which the links below use.
        using (var db = fx.Db()) { foreach (var t in themes) db.AddToTheme(t); db.SaveChanges(); }
        fx.Service.AddTheachExerCategory(new TheachExerCategory { TheachExerId = id, CategoryId = cats[0] });
        fx.Service.AddTeachExerTheme(new TeachExerTheme { TeachExerId = id, ThemeId = themes[0].ThemeId });
        // Every existing category link and theme link is deleted by its own id before the new
        // choices are added.
        foreach (var c in fx.Service.GetAllTheachExerCategoryByExerId(id)) fx.Service.DeleteTheachExerCategory(c.TheachExerCategoryId);
        foreach (var t in fx.Service.GetAllTeachExerThemeByExerId(id)) fx.Service.DeleteTeachExerTheme(t.TeachExerThemeId);
        fx.Service.AddTheachExerCategory(new TheachExerCategory { TheachExerId = id, CategoryId = cats[1] });
        fx.Service.AddTeachExerTheme(new TeachExerTheme { TeachExerId = id, ThemeId = themes[1].ThemeId });
        // Only the second category and the second theme remain, so the first links were really
        // removed and not kept alongside.
        Assert.Equal(cats[1], fx.Service.GetAllTheachExerCategoryByExerId(id).Single().CategoryId);
        Assert.Equal(themes[1].ThemeId, fx.Service.GetAllTeachExerThemeByExerId(id).Single().ThemeId);
    }

    // Rule: deleting an assignment takes its own category links only, not those of other assignments of that category.
    [Fact]
    public void DeleteAssignmentKeepsOthersCategoryLinks()
    {
        // Two separate worlds give two exercises, and both are linked to the same category.
        World a = World.Make(fx), b = World.Make(fx);
        int cat = fx.MakeCategory().CategoryID;
        foreach (var w in new[] { a, b }) fx.Service.AddTheachExerCategory(new TheachExerCategory { TheachExerId = w.Exer.TeachExerID, CategoryId = cat });
        // Exercise b loses its class link first, then is deleted.
        fx.Service.DeleteTeachExerClassByExerId(b.Exer.TeachExerID);
        Assert.True(fx.Service.DeleteTeachExer(b.Exer.TeachExerID));
        // Exercise a still has its one link to the shared category.
        Assert.Single(fx.Service.GetAllTheachExerCategoryByExerId(a.Exer.TeachExerID));
    }

    // The marking list of an assignment, of one class, and of one student.
    [Fact]
    public void PickSubmissionsToMark()
    {
        // Two essays, "a" and "b", by two students of one class.
        var w = World.Make(fx, "a", "b");
        var all = fx.Service.getStuExerInfoAllStu(w.Exer.TeachExerID);
        // The test relies on essays getting increasing ids in the order World.Make added them, so
        // ordering by id lines up with Names.
        Assert.Equal(w.Names, all.OrderBy(e => e.StuExerID).Select(e => e.RealName));
        Assert.Equal(2, fx.Service.getStuExerInfoByStuClass(w.Exer.TeachExerID, w.Class.ClassSetID).Length);
        // Any other class id, here one more than the real one, gives an empty list.
        Assert.Empty(fx.Service.getStuExerInfoByStuClass(w.Exer.TeachExerID, w.Class.ClassSetID + 1));
        // Looks up the second student's own essays; Single means the student has exactly the one
        // essay, "b".
        var mine = fx.Service.getStuExerInfoByStuId(w.Essays[1].SysUserID.Value, "0").Single();
        Assert.Equal(new object[] { "b", w.Exer.TeachExerTitle }, new object[] { mine.StuExerContent, mine.TeachExerTitle });
        // The exercise is given to exactly one class, the world's.
        Assert.Equal(w.Class.ClassSetID, fx.Service.GetClassSetbyExerId(w.Exer.TeachExerID).Single().ClassSetID);
    }

    // Annotation scores an essay, then replaces its voice comment (delete, upload, record the path) and plays it back.
    [Fact]
    public void MarkAnEssayWithAVoiceComment()
    {
        // A single essay, which is marked and then given a voice comment.
        var w = World.Make(fx, "text");
        var essay = fx.Service.GetStuExerById(w.Essays[0].StuExerID);
        essay.TeacherScore = 88;
        essay.TeacherComment = "good";
        // The score and comment are saved, then read back through the entity view, which also
        // carries the student's real name.
        Assert.True(fx.Service.UpdateStuExer(essay));
        var entity = fx.Service.GetStuExerEntityByStuExerId(essay.StuExerID);
        // The entity's score is compared as 88.0 because boxed values are compared with Equals,
        // where an int 88 would not equal a double.
        Assert.Equal(new object[] { 88.0, "good", w.Names[0] }, new object[] { entity.TeacherScore, entity.TeacherComment, entity.RealName });

        // 23000 bytes that cycle through 0 to 255, so a lost or reordered chunk would change the
        // download.
        byte[] voice = Enumerable.Range(0, 23000).Select(i => (byte)i).ToArray();
        // Any earlier voice file of the essay is deleted before the new one is uploaded.
        fx.Service.DelVoiceRecorderFile(essay.StuExerID);
        var msg = new FileUploadMessage { Name = ServiceFixture.Unique("v") + ".wav", Length = voice.Length };
        // Each call sends up to 10240 bytes from the current Offset, and the reply carries the new
        // Offset. For 23000 bytes that is 10240, 10240 and 2520, so three calls end with Offset
        // equal to Length.
        while (msg.Offset != msg.Length)
            msg = fx.Service.UploadVoiceRecordFile(new FileUploadMessage { Name = msg.Name, Length = msg.Length, Offset = msg.Offset, Data = voice.Skip((int)msg.Offset).Take(10240).ToArray() }, "录音文件", w.Teacher.SysUserID, w.Exer.TeachExerID);
        // The last reply's RelativePath is stored on the essay with IntPrepareTwo set to 1, before
        // DownloadVoiceFile is asked for the path by essay id.
        essay.StringPrepareOne = msg.RelativePath;
        essay.IntPrepareTwo = 1;
        fx.Service.UpdateStuExer(essay);
        string rel;
        fx.Service.DownloadVoiceFile(out rel, essay.StuExerID);
        // Download reads the file back in 4096-byte pieces, and the bytes must equal what was
        // uploaded.
        Assert.Equal(voice, Download(rel));

        // After deleting the voice file, its size reads as 0 and the essay's voice path comes back
        // as an empty string.
        fx.Service.DelVoiceRecorderFile(essay.StuExerID);
        Assert.Equal(0, fx.Service.GetVoiceFileSize(rel));
        fx.Service.DownloadVoiceFile(out rel, essay.StuExerID);
        Assert.Equal("", rel);
    }

    // SentMark splits the essay, tags a sentence, finds a verb's extended words from its -es form, and keeps the
    // teacher's own error tags by sentence.
    [Fact]
    public void MarkSentencesWithErrorTags()
    {
        var w = World.Make(fx, "text");
        // Two sentences, split at the periods.
        string[] sents = fx.Service.SplitSents("I like apples. They are red.");
        Assert.Equal(2, sents.Length);
        // The tagger's output writes each word as word/TAG, so the plural noun appears as
        // "apples/NNS".
        Assert.Contains("apples/NNS", fx.Service.POSTag(sents[0]));
        string verb = ServiceFixture.Unique("wash");
        // The verb is stored under a name from ServiceFixture.Unique, with one extension, "clean".
        int wordId = fx.Service.InsertWordDict(new WordDict { Word = verb, CategoryID = 1 });
        Assert.True(fx.Service.InsertExends(new Exends { WordDicId = wordId, WordTypeId = 1, ExendSrc = "clean" }));
        // Given the -es form tagged VBZ, the output names the stored word, not the inflected form,
        // then its extension text, then the ";\r\n##" ending.
        Assert.Equal(verb + " 同义词:clean;\r\n##", fx.Service.GetVBExendsContent(new[] { verb + "es/VBZ" }));
        var spelling = fx.Service.SpellAndGrammarErrorStatistics("I like aples. They are red.");
        // There is one entry per sentence, with ids counted from 1.
        Assert.Equal(new[] { 1, 2 }, spelling.Select(x => x.sentId));
        // The first sentence has exactly one check: the misspelling, with suggested words that
        // include "apples".
        var misspelt = Assert.Single(spelling[0].checkContents);
        Assert.Equal("拼写错误", misspelt.checkType);
        Assert.StartsWith("<fontcolor=red>aples</font>建议使用:<fontcolor=green>", misspelt.checkContent);
        Assert.Contains("apples", misspelt.checkContent);
        // A sentence with no errors has null checkContents, not an empty list.
        Assert.Null(spelling[1].checkContents);
        string type = ServiceFixture.Unique("type");
        Assert.True(fx.Service.InsertUserCheckType(new UserCheckType { UserCheckTypeName = type }));
        var t = fx.Service.GetAllUserCheckTypeEx().Single(x => x.UserCheckTypeName == type);
        // SentSplitId 2 attaches the teacher's tag to the second sentence of the essay.
        int checkId = fx.Service.InsertSentMarkUserCheck(new SentMarkUserCheck { StuExerID = w.Essays[0].StuExerID, SentSplitId = 2, UserCheckTypeId = t.UserCheckTypeId, CheckContent = "tense" });
        Assert.True(checkId > 0);
        var check = fx.Service.GetAllCheckTypeAndContentByStuExerId(w.Essays[0].StuExerID).Single();
        // isUserCheck is 1 for a tag the teacher added, as opposed to one found by the machine
        // check.
        Assert.Equal(new object[] { 2, checkId, type, "tense", 1 }, new object[] { check.sentId, check.checkId, check.checkType, check.checkContent, check.isUserCheck });
        Assert.True(fx.Service.DeleteSentMarkUserCheck(checkId));
        // Once the only tag is deleted, the essay has no tags left.
        Assert.Empty(fx.Service.GetAllCheckTypeAndContentByStuExerId(w.Essays[0].StuExerID));
    }

    // MachineMark scores an essay by its exercise's level (weights, norm, grade score) and word count: a long,
    // well-spelt essay in 4 paragraphs keeps full organisation and conventions; a short one-paragraph essay with
    // misspellings loses them and is told why.
    [Fact]
    public void MachineScoring()
    {
        // No essays are needed; the texts are scored directly.
        var w = World.Make(fx);
        using (var db = fx.Db())
        {
            // EnGradeScores 90 becomes the essay's ASScore, as asserted below, even though
            // egScores is 100.
            var category = new Category { CategoryName = ServiceFixture.Unique("level"), EnGradeScores = 90 };
            db.AddToCategory(category);
            db.SaveChanges();
            // Five weights written as "name:percent" and split at the colon. With egScores 100,
            // weights of 40, 20, 10, 20 and 10 percent give scores of 40, 20, 10, 20 and 10.
            foreach (var p in new[] { "流利程度:40%", "组织与架构:20%", "词汇选择:10%", "主题与思想:20%", "文章内容:10%" })
                db.AddToTypePercent(new TypePercent { EnGradeId = category.CategoryID, pingfenType = p.Split(':')[0], ScoresPercent = p.Split(':')[1] });
            // The norm for this level: the starting word count 5, 4 sentences, and forms of "be"
            // at most 10 percent of the words.
            db.AddToExerNorm(new ExerNorm { CategoryID = category.CategoryID, Standard_StartWordCount = 5, Standard_SentCount = 4, Standard_ToBePercentage = 10 });
            var exer = db.TeachExer.Single(e => e.TeachExerID == w.Exer.TeachExerID);
            exer.CategoryID = category.CategoryID;
            // WordNum 30 becomes Standard_WordCount, which is the "30 are required" in the poor
            // essay's remarks.
            exer.WordNum = 30;
            db.SaveChanges();
        }
        var t = fx.Service.GetTeachExerByID(w.Exer.TeachExerID);
        // The parameters come from the exercise as read back through the service, with level set
        // to its category id.
        Func<string, WriteWord.UniversitySource> score = text => fx.Service.AutoCalculateDoc(new WriteWord.MachineScore.DocParameter
            { level = Convert.ToInt32(t.CategoryID), Standard_WordCount = Convert.ToInt32(t.WordNum), inputStr = text, egScores = 100, userid = 1 });
        // Four lines separated by "\r\n" give the 4 paragraphs; the sentences are 1 + 2 + 1 + 1 =
        // 5.
        var good = score("Many students think that school uniforms are useful.\r\nUniforms make every student look equal. They also save time in the morning.\r\n" +
            "However, some people believe uniforms are boring and expensive.\r\nIn my opinion, uniforms help students focus on learning.");
        // Six words, of which "usefull" and "tham" are misspelt; "are" is 1 of the 6 words, or
        // 16.7 percent.
        var poor = score("Uniforms are usefull. I like tham.");
        // The order of the scores matches the order of the five weights written above.
        Assert.Equal(new[] { 40.0, 20, 10, 20, 10 }, new[] { good.FDScore, good.aFWScore, good.GSScore, good.TATSCorse, good.ACScore });
        Assert.Equal(90, good.ASScore);
        // Organisation: 4 of 3 paragraphs, first and last long enough, 5 of 4 sentences; against 1 paragraph and 2 sentences.
        Assert.Equal(new[] { 20.0, 12 }, new[] { good.DourAFW, poor.DourAFW });
        // Conventions: over 30 words, none misspelt; against 6 of 30 words with 2 misspelt.
        Assert.Equal(new[] { 10.0, 1 }, new[] { good.DourSSo, poor.DourSSo });
        Assert.DoesNotContain("paragraph", good.PingYu);
        Assert.Contains("The essay has 1 paragraph(s)", poor.PingYu);
        Assert.Contains("The essay has 6 words; 30 are required.", poor.PingYu);
        Assert.Contains("2 word(s) are misspelled.", poor.PingYu);
        Assert.Contains("Forms of \"be\" are 16.7% of the words (at most 10%)", poor.PingYu);
        Assert.DoesNotContain("Forms of", good.PingYu);
        // The total is the sum of the five dimension scores.
        Assert.Equal(good.DouFD + good.DourAFW + good.DourGS + good.DouTAT + good.DourSSo, good.douAll);
    }

    // The history windows list an essay's earlier versions and open one.
    [Fact]
    public void ReviewSubmissionHistory()
    {
        // "v2" is the essay's current text; the history row holds the earlier "v1".
        var w = World.Make(fx, "v2");
        int old;
        using (var db = fx.Db())
        {
            // The history row is written straight through the context with a teacher score of 60.
            var h = new StuHistoryExer { StuExerID = w.Essays[0].StuExerID, TeachExerID = w.Exer.TeachExerID, StuExerContent = "v1", CommentState = "0", ExerState = "1", TeacherScore = 60 };
            db.AddToStuHistoryExer(h);
            db.SaveChanges();
            // The row's id is known only after SaveChanges.
            old = h.StuHistoryExerID;
        }
        var list = fx.Service.GetHisExerEntityByStuExerId(w.Essays[0].StuExerID);
        Assert.Equal(old, list.Single().StuHisExerID);
        var one = fx.Service.GetStuHistoryExerByStuHistoryExerIdEx(old);
        // The history score is compared as 60f, a float, because boxed values must match in type
        // to be equal.
        Assert.Equal(new object[] { "v1", 60f }, new object[] { one.StuExerContent, one.TeacherScore });
        Assert.Equal(w.Exer.TeachExerID, fx.Service.GetTeachExerByStuExer(w.Essays[0].StuExerID).TeachExerID);
    }

    // An essay is handed to another teacher for proofreading, listed, and the hand-over cancelled.
    [Fact]
    public void HandOverForProofreading()
    {
        // One essay, whose student and id the proofreading window looks up.
        var w = World.Make(fx, "text");
        int stuExerId = w.Essays[0].StuExerID;
        Assert.Equal(w.Names[0], fx.Service.GetStuNameByStuExerId(stuExerId));
        Assert.Equal(w.Essays[0].SysUserID, fx.Service.GetStuIDByStuExerId(stuExerId));
        // The essay is handed from its own teacher to another user id, the teacher's id plus one.
        Assert.True(fx.Service.InsertProofContent(new ProofContent { StuExerId = stuExerId, TransUserId = w.Teacher.SysUserID, ProofUserId = w.Teacher.SysUserID + 1, ProofSetDate = DateTime.Now }));
        // Listing by essay id gives exactly the one hand-over, whose id is used to cancel it.
        var proof = fx.Service.GetProofContentWordByStuExerId(stuExerId).Single();
        Assert.True(fx.Service.DeleteProofContent(proof.ProofContentId));
        Assert.Empty(fx.Service.GetProofContentWordByStuExerId(stuExerId));
    }

    // MatchSentWindow checks each sentence of an essay; a sentence copied from another essay matches fully.
    [Fact]
    public void SimilarSentenceCheckFindsACopiedSentence()
    {
        // The unique word makes the copied sentence match only the essays of this test.
        string copied = "Reading novels every evening makes " + ServiceFixture.Unique("w") + " calm and happy.";
        // Essay 0 has the copied sentence first, and essay 1 has it last after a sentence of its
        // own.
        var w = World.Make(fx, copied + " I also swim on Sundays.", "My brother plays chess. " + copied);
        // World.Make split the first essay at ". ", so it has two stored sentences.
        var sents = fx.Service.GetStuExerSentByStuExerId(w.Essays[0].StuExerID);
        Assert.Equal(2, sents.Length);
        string msg;
        MatchSent[] found;
        fx.Service.SentCheck(out msg, out found, copied, 70, 1, w.Essays[0].StuExerID);
        // Some match must be the copied sentence, equal after trimming, with similarity 100.
        Assert.Contains(found, m => m.SrcSent.Trim() == copied && m.Similarity == 100);
        // Checking only against the second student's essay, essay 0's other sentence has no match.
        fx.Service.SentCheckBySimilarStu(out msg, out found, "I also swim on Sundays.", 70, 1, w.Essays[0].StuExerID, w.Essays[1].SysUserID.Value, w.Exer.TeachExerID);
        Assert.Empty(found);
        // The copied sentence is listed once, not once per word.
        fx.Service.SentCheckBySimilarStu(out msg, out found, copied, 70, 10, w.Essays[0].StuExerID, w.Essays[1].SysUserID.Value, w.Exer.TeachExerID);
        Assert.Equal(100, Assert.Single(found).Similarity);
    }

    // Rule: the sentence check returns at most topCount matches, the most similar first.
    [Fact]
    public void SentCheckKeepsTheTopMatches()
    {
        // Two essays hold the same sentence, and a third differs only in its last word, "lake"
        // instead of "river".
        string u = ServiceFixture.Unique("w"), sent = "Our teacher " + u + " likes long walks by the river.";
        var w = World.Make(fx, sent, sent, "Our teacher " + u + " likes long walks by the lake.");
        string msg;
        MatchSent[] found;
        // With a count of 1, only the best match, at similarity 100, is returned, and the near
        // match is left out.
        fx.Service.SentCheck(out msg, out found, sent, 70, 1, w.Essays[0].StuExerID);
        Assert.Equal(100, Assert.Single(found).Similarity);
    }

    // MarkTemplateWindow adds a template (refusing a repeat), edits and deletes it.
    [Fact]
    public void ManageMarkingTemplates()
    {
        // A fresh teacher, so their template list starts empty.
        var w = World.Make(fx);
        string text = ServiceFixture.Unique("Well argued ");
        // The text is not a repeat before the insert, and it is one afterwards.
        Assert.False(fx.Service.CheckIfRepeat(text));
        Assert.True(fx.Service.InsertMarkTemplate(new MarkingTemplate { SysUserId = w.Teacher.SysUserID, MarkingTemplateContent = text, ModifyDate = DateTime.Now }));
        Assert.True(fx.Service.CheckIfRepeat(text));
        var t = fx.Service.GetMarkingTemplateByTeaId(w.Teacher.SysUserID).Single();
        t.MarkingTemplateContent = text + "!";
        Assert.True(fx.Service.UpdateMarkTemplate(t));
        // The edit is read back through the second look-up for the same teacher.
        Assert.Equal(text + "!", fx.Service.GetMarkingTemplateByTeaIdEx(w.Teacher.SysUserID).Single().MarkingTemplateContent);
        Assert.True(fx.Service.DeleteMarkTemplate(t.MarkingTemplateId));
        // After deletion the teacher has no templates.
        Assert.Empty(fx.Service.GetMarkingTemplateByTeaId(w.Teacher.SysUserID));
    }

    // SharedInformation lists the assignment's classes, then its works with the class, state and share type
    // (1 excellent, 2 typical errors) that it keeps a class's finished, shared works by, and opens one.
    [Fact]
    public void BrowseSharedEssays()
    {
        // Three essays in class a: "model", "typical" and "draft".
        var w = World.Make(fx, "model", "typical", "draft");
        // A second class is made directly, the exercise is given to it, and it gets one finished,
        // shared essay from its own new student.
        var b = new ClassSet { ClassName = ServiceFixture.Unique("class") };
        using (var db = fx.Db())
        {
            db.AddToClassSet(b);
            db.SaveChanges();
            db.AddToTeachExerClass(new TeachExerClass { TeachExerId = w.Exer.TeachExerID, ClassSetId = b.ClassSetID });
            db.AddToStuExer(new StuExer { TeachExerID = w.Exer.TeachExerID, StuExerContent = "elsewhere", CommentState = "2", ExerState = "2", IfShared = 1,
                Student = new Student { SysUserName = ServiceFixture.Unique("stu"), RealName = "r", ClassSetID = b.ClassSetID } });
            var mine = db.StuExer.Where(e => e.TeachExerID == w.Exer.TeachExerID).OrderBy(e => e.StuExerID).ToList();
            // The share types are set by id order: 1 for model, 2 for typical, and 1 for draft,
            // which is also set back to ExerState "1".
            mine[0].IfShared = 1; mine[1].IfShared = 2; mine[2].IfShared = 1; mine[2].ExerState = "1";
            db.SaveChanges();
        }
        int a = w.Class.ClassSetID;
        // Both classes the exercise is given to are listed.
        Assert.Equal(new[] { a, b.ClassSetID }, fx.Service.GetTeachClassInfoByTeaExerId(w.Exer.TeachExerID).Select(c => c.ClassSetID).OrderBy(i => i));
        var works = fx.Service.GetStuExerByTeachExerIdEx(w.Exer.TeachExerID).OrderBy(e => e.StuExerID).ToArray();
        // Ordered by id, each work comes with its content, class, state and share type. The draft
        // comes back too, carrying ExerState "1".
        Assert.Equal(new[] { Tuple.Create("model", a, "2", (int?)1), Tuple.Create("typical", a, "2", (int?)2), Tuple.Create("draft", a, "1", (int?)1), Tuple.Create("elsewhere", b.ClassSetID, "2", (int?)1) },
            works.Select(e => Tuple.Create(e.StuExerContent, e.ClassSetID, e.ExerState, e.IfShared)));
        // Opening a work by its id gives that same essay.
        Assert.Equal("typical", fx.Service.GetStuExerById(works[1].StuExerID).StuExerContent);
    }

    // Paging and filters of the assignment list: pages count from 1, a page past the end gives the last one,
    // unpublished assignments and other classes are left out when asked.
    [Fact]
    public void AssignmentListPagesAndFilters()
    {
        // The world's exercise is published, made today and linked to the class.
        var w = World.Make(fx);
        using (var db = fx.Db())
        {
            // Three more exercises for the same teacher: two published and one not, all made ten
            // days ago and none linked to a class.
            foreach (string state in new[] { "1", "1", "0" })
                db.AddToTeachExer(new TeachExer { TeachExerTitle = "more", SysUserID = w.Teacher.SysUserID, IfHandWrite = "0", ExerEndTime = DateTime.Now, IfPublish = state,
                    IfTimeExer = "0", ExerType = "0", IfShowWord = "0", IfShowSent = "0", ExerMakeTime = DateTime.Now.AddDays(-10) });
            db.SaveChanges();
        }
        var filter = new TeacherExerFilter { teaId = w.Teacher.SysUserID, exerType = "0" };
        PageInfo served;
        // Four assignments at 3 per page make 2 pages, and page 2 holds the single remaining row.
        var page2 = fx.Service.GetTeachExerByPageAndCondition(out served, filter, new PageInfo { PageSize = 3, CurrentPage = 2 });
        Assert.Equal(new[] { 2, 2, 4 }, new[] { served.CurrentPage, served.PageNum, served.AllNum });
        Assert.Single(page2);
        // A request for page 9 is served as the last page, page 2.
        fx.Service.GetTeachExerByPageAndCondition(out served, filter, new PageInfo { PageSize = 3, CurrentPage = 9 });
        Assert.Equal(2, served.CurrentPage);
        // Only published assignments: the world's exercise plus the two published extras, 3 in
        // all.
        filter.publishState = "1";
        Assert.Equal(3, fx.Service.GetTeachExerByPageAndCondition(out served, filter, new PageInfo { PageSize = 10, CurrentPage = 1 }).Length);
        // Only the world's exercise is linked to the class.
        filter.classSetId = w.Class.ClassSetID;
        Assert.Equal(w.Exer.TeachExerID, fx.Service.GetTeachExerByPageAndCondition(out served, filter, new PageInfo { PageSize = 10, CurrentPage = 1 }).Single().TeachExerID);
        // A class id of 0 drops the class filter. The start date of yesterday keeps only the
        // exercise made today, and the published filter still applies.
        filter.classSetId = 0;
        filter.DStart = DateTime.Today.AddDays(-1);
        Assert.Single(fx.Service.GetTeachExerByPageAndCondition(out served, filter, new PageInfo { PageSize = 10, CurrentPage = 1 }));
        // A page far past the end is pulled back through the ref parameter, so CurrentPage ends up
        // equal to PageNum.
        var demo = new PageInfo { PageSize = 2, CurrentPage = 1000000 };
        Assert.NotEmpty(fx.Service.GetTachExerByTestPage(ref demo));
        Assert.Equal(demo.PageNum, demo.CurrentPage);
    }

    // Class look-ups list each class once, however many students or teaching terms lead to it.
    [Fact]
    public void ClassListsHoldEachClassOnce()
    {
        // Two students in the class, so a join over students could repeat the class.
        var w = World.Make(fx, "a", "b");
        using (var db = fx.Db())
        {
            // Two teaching terms for the same class and teacher: one ended yesterday and one ends
            // in thirty days.
            db.AddToTeachClass(new TeachClass { ClassSetID = w.Class.ClassSetID, SysUserID = w.Teacher.SysUserID, EndDate = DateTime.Now.AddDays(-1) });
            db.AddToTeachClass(new TeachClass { ClassSetID = w.Class.ClassSetID, SysUserID = w.Teacher.SysUserID, EndDate = DateTime.Now.AddDays(30) });
            db.SaveChanges();
        }
        // Each look-up gives a single class row despite the two terms and two students.
        Assert.Single(fx.Service.GetTeachClassInfoByTeaId(w.Teacher.SysUserID));
        Assert.Single(fx.Service.GetTeachClassByTeaIdByTime(w.Teacher.SysUserID));
        Assert.Single(fx.Service.GetClassSetByNoCheckClassTeaExer(w.Exer.TeachExerID));
    }

    // ExamWindow lists the exam questions of an article type to set an exam from.
    [Fact]
    public void ExamQuestionsByType()
    {
        int type;
        using (var db = fx.Db())
        {
            // A new article type, so only this test's three questions belong to it.
            var t = new ArticleType { ArticleTypeName = ServiceFixture.Unique("type") };
            db.AddToArticleType(t);
            db.SaveChanges();
            type = t.ArticleTypeID;
            for (int i = 0; i < 3; i++) db.AddToExamQuestion(new ExamQuestion { ExamTitle = "q" + i, ArticleTypeID = type });
            db.SaveChanges();
        }
        PageInfo served;
        // CurrentPage 0 is passed here, and all three questions still come back, in title order.
        var rows = fx.Service.GetExamQuestionEntityByPageAndTypeID(out served, type, 0, new PageInfo { PageSize = 10, CurrentPage = 0 });
        Assert.Equal(new[] { "q0", "q1", "q2" }, rows.Select(e => e.ExamTitle));
    }

    // The whole-assignment similarity check records, for each essay, the students whose essays share a sentence with it.
    [Fact]
    public void SimilarityCheckRecordsTheCopyingStudents()
    {
        string copied = "Reading novels every evening makes " + ServiceFixture.Unique("w") + " calm and happy.";
        // Essays 0 and 1 share the copied sentence; essay 2 shares nothing with them.
        var w = World.Make(fx, copied, "My brother plays chess. " + copied, "Nothing alike here at all.");
        // The result string is only checked not to be "false".
        Assert.NotEqual("false", fx.Service.GetSimilarExers(w.Exer.TeachExerID, 80));
        var rows = fx.Service.getStuExerInfoAllStu(w.Exer.TeachExerID).OrderBy(e => e.StuExerID).ToArray();
        // Each essay's SimilarExer holds the other copier's user id as text, and the unrelated
        // essay's is empty.
        Assert.Equal(new[] { w.Essays[1].SysUserID.ToString(), w.Essays[0].SysUserID.ToString(), "" }, rows.Select(e => e.SimilarExer));
        // The stored id parses back to the second student.
        Assert.Equal(w.Names[1], fx.Service.GetStudentByStuIds(new[] { int.Parse(rows[0].SimilarExer) }).Single().RealName);
    }

    // Uploads land in the file store in order, whatever the chunking.
    [Fact]
    public void FileStoreKeepsChunksAndItsFolder()
    {
        // 30000 bytes from i * 7 cut down to a byte, so the content varies along the file.
        byte[] data = Enumerable.Range(0, 30000).Select(i => (byte)(i * 7)).ToArray();
        string path = fx.Upload(ServiceFixture.Unique("doc") + ".docx", data, "参考文献").RelativePath;
        // Stored paths are relative: \UpFiles\, then the folder given, then the file.
        Assert.StartsWith("\\UpFiles\\参考文献\\", path);
        Assert.Equal(data, Download(path));
        // After DelFile, the size look-up gives 0 for the path.
        fx.Service.DelFile(path);
        Assert.Equal(0, fx.Service.GetVoiceFileSize(path));
    }

    /// <summary>Downloads a stored file in 4 KB pieces as Annotation does.</summary>
    private byte[] Download(string relativePath)
    {
        // GetVoiceFileSize gives the total. Each request starts at the bytes already read and asks
        // for at most 4096. For 23000 bytes that is five full pieces and one of 2520. A size of 0
        // returns an empty array without a request.
        var all = new MemoryStream();
        long size = fx.Service.GetVoiceFileSize(relativePath);
        while (all.Length < size)
            fx.Service.DownloadVoiceFileStream(relativePath, all.Length, Math.Min(4096, size - all.Length)).CopyTo(all);
        return all.ToArray();
    }
}

/// <summary>A class with a teacher, one published exercise given to it, and one finished essay (with its sentences) per text, by a student each.</summary>
public class World
{
    /// <summary>
    /// Filled by Make. Names[i] is the student who wrote Essays[i], whose text is the i-th
    /// argument.
    /// </summary>
    public ClassSet Class; public Teacher Teacher; public TeachExer Exer; public string[] Names; public StuExer[] Essays;

    /// <summary>
    /// Each text becomes one essay; with no texts, Names and Essays are empty.
    /// </summary>
    public static World Make(ServiceFixture fx, params string[] texts)
    {
        var w = new World();
        using (var db = fx.Db())
        {
            w.Class = new ClassSet { ClassName = ServiceFixture.Unique("class") };
            w.Teacher = new Teacher { SysUserName = ServiceFixture.Unique("t"), RealName = "T" };
            db.AddToClassSet(w.Class);
            db.AddToTeacher(w.Teacher);
            // Saved here so the teacher's id exists before the exercise uses it.
            db.SaveChanges();
            w.Exer = new TeachExer { TeachExerTitle = ServiceFixture.Unique("exer"), SysUserID = w.Teacher.SysUserID, IfHandWrite = "0", ExerEndTime = DateTime.Now.AddDays(7),
                IfPublish = "1", IfTimeExer = "0", ExerType = "0", IfShowWord = "0", IfShowSent = "0", ExerMakeTime = DateTime.Now };
            db.AddToTeachExer(w.Exer);
            // Saved again so the exercise id exists for the class link and the essays.
            db.SaveChanges();
            db.AddToTeachExerClass(new TeachExerClass { TeachExerId = w.Exer.TeachExerID, ClassSetId = w.Class.ClassSetID });
            // One name per text, used as both the student's login and real name.
            w.Names = texts.Select(t => ServiceFixture.Unique("stu")).ToArray();
            // Each essay is finished (ExerState "2") and unmarked (CommentState "0"). Its new
            // student is in the world's class and is saved together with the essay.
            w.Essays = w.Names.Select((n, i) => new StuExer { TeachExerID = w.Exer.TeachExerID, StuExerTitle = "essay", StuExerContent = texts[i], CommentState = "0", ExerState = "2",
                Student = new Student { SysUserName = n, RealName = n, ClassSetID = w.Class.ClassSetID } }).ToArray();
            foreach (var e in w.Essays) db.AddToStuExer(e);
            // Saved before the sentences so each StuExerID is known.
            db.SaveChanges();
            // The sentences of each essay, indexed as the student client stores them on submission.
            foreach (var e in w.Essays)
                foreach (string s in System.Text.RegularExpressions.Regex.Split(e.StuExerContent, @"(?<=\.) "))
                    new WriteSysBll.SentLibBll.ExerSentBll(db).AddSentence(new StuExerSent { StuExerID = e.StuExerID, SentContent = s });
        }
        // Returned with all ids filled in by the saves above.
        return w;
    }
}
