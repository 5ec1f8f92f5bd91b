/*
 * Exercises the service's sentence library, functional topics, language functions, courseware and
 * corpus searches through the contract channel held by the shared fixture. The tests share one
 * database with every other class in the "service" collection, so each keeps its rows apart by a
 * random theme, category or article id, by a fresh teacher, or by text from ServiceFixture.Unique.
 * Sentences for the corpus tests are written straight into the entity context by AddSents and then
 * read back through the service. The topic and function tests delete child rows before their
 * parents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using WriteSysUtil;
using Xunit;
using LinqSentLib = WriteSysLinq.DB.SentLib;

// Sentence library, topics, language functions, courseware, corpus search.
[Collection("service")]
public class SentencesAndCorpusTests
{
    /// <summary>
    /// Set once by xUnit from the collection fixture; one instance serves every test in the
    /// collection.
    /// </summary>
    private readonly ServiceFixture fx;
    public SentencesAndCorpusTests(ServiceFixture fx)
    {
        this.fx = fx;
    }

    /// <summary>
    /// Shared by all tests of the class, so NewThemeId locks it, as Random is not thread-safe. It
    /// draws from 100000000 up to int.MaxValue - 1, because Next excludes its upper bound.
    /// </summary>
    private static readonly Random rnd = new Random();
    // SentLib.ThemeId has no foreign key: a random theme id keeps a test's sentences apart from everyone else's.
    private static int NewThemeId() { lock (rnd) return rnd.Next(100000000, int.MaxValue); }

    /// <summary>
    /// Writes the sentences through the entity context rather than InsertSentLib and returns their
    /// ids in argument order.
    /// </summary>
    private int[] AddSents(int theme, params string[] sents)
    {
        using (var db = fx.Db())
        {
            var rows = sents.Select(s => new SentLib { SrcSent = s, ThemeId = theme }).ToList();
            // Every row is added to the context before the single SaveChanges, and the ids are
            // read only afterwards because the database assigns them on save.
            rows.ForEach(db.AddToSentLib);
            db.SaveChanges();
            return rows.Select(r => r.SentLibID).ToArray();
        }
    }

    /// <summary>
    /// Passes the word as both SrcSent and Meaning, with a one-theme list. pageNo goes in as
    /// CurrentPage, and the tests use 0 for the first page.
    /// </summary>
    private SentLib[] Page(int theme, string word, int pageNo, int size, out PageInfo info)
    {
        return fx.Service.getSentLibByPageOrTheme(out info, new SentLibFilter { SrcSent = word, Meaning = word, ThemeList = new List<int?> { theme } }, new PageInfo { PageSize = size, CurrentPage = pageNo });
    }

    // AddSentWin adds a sentence under a theme, lists it by theme and word, changes and deletes it.
    [Fact]
    public void SentenceLibrary()
    {
        int theme = NewThemeId();
        // The unique suffix means only this test's sentence can contain this text.
        string text = ServiceFixture.Unique("Our library keeps ");
        // InsertSentLib answers with a count, so 1 here means one row was stored.
        Assert.Equal(1, fx.Service.InsertSentLib(new SentLib { SrcSent = text, Meaning = "m", ThemeId = theme, RecTime = DateTime.Now }));
        PageInfo info;
        // With a page size of 18, the new theme holds just this one sentence containing "library".
        SentLib s = Assert.Single(Page(theme, "library", 0, 18, out info));
        Assert.Equal(text, s.SrcSent);
        // The sentence check finds it once, not once per word.
        string msg;
        MatchSent[] found;
        // An identical sentence must come back with Similarity 100. The 70 and 10 are passed as
        // they stand.
        fx.Service.SentLibSentCheck(out msg, out found, text, 70, 10);
        Assert.Equal(100, Assert.Single(found, m => m.sentId == s.SentLibID).Similarity);
        // The updated text is looked up by "changed", a word only the new text contains.
        s.SrcSent = text + " changed";
        Assert.True(fx.Service.UpdateSentLib(s));
        Assert.Equal(text + " changed", Assert.Single(Page(theme, "changed", 0, 18, out info)).SrcSent);
        fx.Service.DeleteSentLib(s.SentLibID);
        // After the delete, the theme has nothing left that matches.
        Assert.Empty(Page(theme, "library", 0, 18, out info));
    }

    // Rules: a sentence already in the theme is refused; the list keeps to its themes and word.
    [Fact]
    public void SentenceLibraryDuplicatesAndFilter()
    {
        // Two themes, so the test can show that the duplicate check is made within one theme.
        int theme = NewThemeId(), other = NewThemeId();
        foreach (var t in new[] { "one apple", "two apples", "three apples", "a pear" })
            Assert.Equal(1, fx.Service.InsertSentLib(new SentLib { SrcSent = t, ThemeId = theme }));
        // The same text in the same theme gives 0, meaning no row was inserted.
        Assert.Equal(0, fx.Service.InsertSentLib(new SentLib { SrcSent = "one apple", ThemeId = theme }));
        // The same text under the other theme is accepted, so duplicates are judged per theme.
        Assert.Equal(1, fx.Service.InsertSentLib(new SentLib { SrcSent = "one apple", ThemeId = other }));
        PageInfo info;
        // "apple" matches three of the four sentences, not "a pear", and not the copy of "one
        // apple" under the other theme. The results are sorted because the page order is not what
        // is being tested.
        Assert.Equal(new[] { "one apple", "three apples", "two apples" }, Page(theme, "apple", 0, 18, out info).Select(x => x.SrcSent).OrderBy(x => x));
    }

    // SentenceManage imports sentences by category and article type.
    [Fact]
    public void SentencesByCategoryAndArticleType()
    {
        // NewThemeId is reused here only to get random ids for the category and the article type.
        int cat = NewThemeId(), art = NewThemeId();
        string text = ServiceFixture.Unique("Imported ");
        Assert.True(fx.Service.InsertASent(new SentLib { SrcSent = text, CategoryID = cat, ArticleTypeID = art, Frequency = 0 }));
        Assert.Single(fx.Service.GetSentByConditions(text, cat, art));
        // GetAllSentByCataOrArtic takes the article type first and the category second.
        Assert.Equal(text, Assert.Single(fx.Service.GetAllSentByCataOrArtic(art, cat)).SrcSent);
        // With the two ids swapped, nothing matches, which shows that the order of the arguments
        // matters.
        Assert.Empty(fx.Service.GetAllSentByCataOrArtic(cat, art));
    }

    // ThemeWindow builds a topic, its type, a word with its similar and contrasting words, then removes them children first.
    [Fact]
    public void FunctionalTopics()
    {
        string name = ServiceFixture.Unique("topic"), word = ServiceFixture.Unique("w");
        // The dictionary entry lets SelectWordByWord return the word's meaning later in the test.
        fx.Add(new WordDict { Word = word, Meaning = "meaning of " + word, CategoryID = 0 });
        Assert.True(fx.Service.InsertFunTheme(new FunTheme { ThemeText = name }));
        // The insert only returns a bool, so the new topic and its id are found again by its
        // unique text.
        FunTheme topic = fx.Service.GetAllFunTheme().Single(t => t.ThemeText == name);
        Assert.True(fx.Service.InsertFunThemeType(new ThemeType { ThemeId = topic.ThemeId, ThemeTypeText = "type" }));
        ThemeType type = Assert.Single(fx.Service.GetThemeTypeByThemeId(topic.ThemeId));
        var tw = new ThemeWord { ThemeTypeId = type.ThemeTypeId, ThemeWordText = word, Mem = "mem" };
        // Both child rows, of kinds 0 and 1, are saved together with the word by
        // InsertFunThemeWord.
        tw.ThemeWordType.Add(new ThemeWordType { ThemeWordTypeText = "same", ThemeWordTypeName = 0 });
        tw.ThemeWordType.Add(new ThemeWordType { ThemeWordTypeText = "diff", ThemeWordTypeName = 1 });
        Assert.True(fx.Service.InsertFunThemeWord(tw));
        ThemeWord w = Assert.Single(fx.Service.GetThemeWordByThemeTypeId(type.ThemeTypeId));
        // Shows that a theme word can be looked up in the dictionary by its text.
        Assert.Equal("meaning of " + word, fx.Service.SelectWordByWord(w.ThemeWordText).Meaning);
        var types = fx.Service.GetThemeWordTypeByThemeWordId(w.ThemeWordId);
        Assert.Equal(new[] { "diff", "same" }, types.Select(t => t.ThemeWordTypeText).OrderBy(t => t));
        w.Mem = "changed";
        Assert.True(fx.Service.UpdateFunThemeWord(w));
        Assert.Equal("changed", fx.Service.GetFunThemeWordById(w.ThemeWordId).Mem);
        // A third child row is added separately, so the loop below removes three rows.
        Assert.True(fx.Service.InsertFunThemeWordType(new ThemeWordType { ThemeWordId = w.ThemeWordId, ThemeWordTypeText = "more", ThemeWordTypeName = 0 }));
        // All of the word's child rows are removed before the word itself, then the type, then the
        // topic.
        foreach (var t in fx.Service.GetThemeWordTypeByThemeWordId(w.ThemeWordId)) Assert.True(fx.Service.DeleteFunThemeWordType(t.ThemeWordTypeId));
        Assert.True(fx.Service.DeletFunThemeWord(w.ThemeWordId));
        type.ThemeTypeText = "renamed";
        Assert.True(fx.Service.UpdateFunThemeType(type));
        Assert.Equal("renamed", Assert.Single(fx.Service.GetThemeTypeByThemeId(topic.ThemeId)).ThemeTypeText);
        Assert.True(fx.Service.DeletFunThemeType(type.ThemeTypeId));
        topic.ThemeText = name + "x";
        Assert.True(fx.Service.UpdateFunTheme(topic));
        Assert.True(fx.Service.DeletFunTheme(topic.ThemeId));
        // The deleted topic's id must no longer be in the full list.
        Assert.DoesNotContain(fx.Service.GetAllFunTheme(), t => t.ThemeId == topic.ThemeId);
    }

    // FunctionWindow builds a function and its type; AddFunctionWord adds a word with its 相同/不同 words attached
    // (they are stored with it), and one more is added to it; all are edited and removed.
    [Fact]
    public void LanguageFunctions()
    {
        string name = ServiceFixture.Unique("function");
        // The insert returns a bool, so the function is found again by its unique content.
        Assert.True(fx.Service.InserFunction(new Function { FunctionContent = name }));
        Function f = fx.Service.GetAllFunction().Single(x => x.FunctionContent == name);
        Assert.True(fx.Service.InserFunctionType(new FunctionType { FunctionId = f.FunctionId, FunctionTypeText = "type" }));
        FunctionType type = Assert.Single(fx.Service.GetFunctionTypeByFunctionId(f.FunctionId));
        var word = new FunctionWord { FunctionTypeId = type.FunctionTypeId, FunctionWordText = "greet" };
        word.FunctionWordType.Add(new FunctionWordType { FunctionWordTypeText = "hail", FunctionWordTypeName = 0 });
        word.FunctionWordType.Add(new FunctionWordType { FunctionWordTypeText = "snub", FunctionWordTypeName = 1 });
        Assert.True(fx.Service.InsertFunctionWord(word));
        // The word's two child rows were stored with it, so it is the only word under the new
        // type.
        FunctionWord w = Assert.Single(fx.Service.GetFunctionWordByFunctionTypeId(type.FunctionTypeId));
        Assert.True(fx.Service.InsertFunctionWordType(new FunctionWordType { FunctionWordId = w.FunctionWordId, FunctionWordTypeText = "salute", FunctionWordTypeName = 0 }));
        FunctionWordType[] wts = fx.Service.GetFunctionWordTypeByWordId(w.FunctionWordId);
        // The two child rows saved with the word, plus "salute" added on its own, come back as
        // three rows.
        Assert.Equal(new[] { "hail", "salute", "snub" }, wts.Select(t => t.FunctionWordTypeText).OrderBy(t => t));
        w.Mem = "changed";
        Assert.True(fx.Service.UpdateFunctionWord(w));
        Assert.Equal("changed", fx.Service.GetFunctionWordById(w.FunctionWordId).Mem);
        type.FunctionTypeText = "renamed";
        Assert.True(fx.Service.UpdateFunctionType(type));
        f.FunctionContent = name + "x";
        Assert.True(fx.Service.UpdateFunction(f));
        Assert.Contains(fx.Service.GetAllFunction(), x => x.FunctionContent == name + "x");
        // wts was read after "salute" was added, so it holds all three child rows that must go
        // before the word.
        foreach (var wt in wts) Assert.True(fx.Service.DeleteFunctionWordType(wt.FunctionWordTypeId));
        Assert.True(fx.Service.DeleteFunctionWord(w.FunctionWordId));
        Assert.True(fx.Service.DeleteFunctionType(type.FunctionTypeId));
        Assert.True(fx.Service.DeleteFunction(f.FunctionId));
        // Once the function is deleted, no types are left under its id.
        Assert.Empty(fx.Service.GetFunctionTypeByFunctionId(f.FunctionId));
    }

    /// <summary>
    /// Builds a courseware row without saving it. RelativeAddress is "/x/" plus the title unless
    /// the caller sets it.
    /// </summary>
    private CourseWare NewCourseWare(int tea, int fileType, int? courseType, string title)
    {
        return new CourseWare { SysUserID = tea, FileTypeId = fileType, CourseTypeID = courseType, CourseWareTitle = title, RelativeAddress = "/x/" + title, InputDate = DateTime.Now };
    }

    // A teacher makes a courseware type, uploads courseware under it, lists it by page with its type names,
    // downloads it in chunks as CourseWareManage does, and deletes it.
    [Fact]
    public void Courseware()
    {
        // A fresh teacher, so listing by this teacher returns only this test's courseware.
        int tea = fx.MakeTeacher().SysUserID;
        // A unique extension, so Single finds exactly the file type made here.
        string ext = ServiceFixture.Unique(".d");
        fx.Add(new FileType { FileTypeName = ext });
        FileType ft = fx.Service.GetAllFileType().Single(f => f.FileTypeName == ext);
        Assert.True(fx.Service.AddCourseType(new CourseWareType { SysUserID = tea, CourseTypeName = "lessons" }));
        CourseWareType ct = Assert.Single(fx.Service.GetAllCourseTypeByTea(tea));
        // 25000 bytes go up in the fixture's 10240-byte chunks: 10240, 10240 and then 4520. The
        // pattern i*7, cut to a byte, lets any misplaced chunk show up in the comparison.
        byte[] content = Enumerable.Range(0, 25000).Select(i => (byte)(i * 7)).ToArray();
        // Upload keeps sending chunks until the offset reaches the length and returns the
        // service's last answer, which holds the stored paths.
        FileUploadMessage file = fx.Upload(ServiceFixture.Unique("week1_") + ext, content, "网络课件");
        CourseWare cw = NewCourseWare(tea, ft.FileTypeId, ct.CourseTypeID, "week1");
        cw.PhysicalAddress = file.ServerPath; cw.RelativeAddress = file.RelativePath;
        Assert.True(fx.Service.AddCourseWare(cw));
        PageInfo info;
        // The paged listing joins in the file type name and the course type name checked on the
        // next line.
        CourseWareEntity e = Assert.Single(fx.Service.GetCourseWareByPageEx(out info, new int?[] { tea }, new PageInfo { PageSize = 20, CurrentPage = 1 }));
        Assert.Equal(new[] { "week1", ext, "lessons" }, new[] { e.CourseWareTitle, e.FileTypeName, e.CourseTypeName });
        Assert.Equal(file.RelativePath, fx.Service.GetCourseWareById(e.CourseWareId).RelativeAddress);
        long length = fx.Service.GetFileSize(e.RelativeAddress);
        var got = new List<byte>();
        // The positions are 0, 10240 and 20480, and the last read asks for Math.Min(10240, 25000 -
        // 20480) = 4520 bytes, so the pieces add up exactly to the file.
        for (long pos = 0; pos < length; pos += 10240)
            got.AddRange(fx.Service.GetFileUploadMessage(e.RelativeAddress, 10240, pos, Math.Min(10240, length - pos)).Data);
        Assert.Equal(content, got.ToArray());
        Assert.Single(fx.Service.GetCourseWareEx(new int?[] { tea }));
        Assert.True(fx.Service.DelCourseWare(e.CourseWareId));
        Assert.Empty(fx.Service.GetCourseWareEx(new int?[] { tea }));
    }

    // Rule: deleting a type keeps its courseware, untyped.
    [Fact]
    public void CoursewareTypeDelete()
    {
        // The second teacher's untyped courseware must not be counted among the first teacher's
        // three.
        int tea = fx.MakeTeacher().SysUserID, other = fx.MakeTeacher().SysUserID;
        int ft = fx.Add(new FileType { FileTypeName = ServiceFixture.Unique(".p") }).FileTypeId;
        Assert.True(fx.Service.AddCourseType(new CourseWareType { SysUserID = tea, CourseTypeName = "t" }));
        int ct = Assert.Single(fx.Service.GetAllCourseTypeByTea(tea)).CourseTypeID;
        foreach (var t in new[] { "a", "b", "c" }) Assert.True(fx.Service.AddCourseWare(NewCourseWare(tea, ft, ct, t)));
        Assert.True(fx.Service.AddCourseWare(NewCourseWare(other, ft, null, "z")));
        // Deleting the type must leave all three of its courseware rows in place.
        Assert.True(fx.Service.DeleteCourseType(ct));
        Assert.Empty(fx.Service.GetAllCourseTypeByTea(tea));
        // The kept rows now have no type name.
        Assert.All(fx.Service.GetCourseWareEx(new int?[] { tea }), c => Assert.Null(c.CourseTypeName));
        Assert.Equal(3, fx.Service.GetCourseWareEx(new int?[] { tea }).Length);
    }

    /// <summary>
    /// Checks that CorpusSearch returns 1, throws away msg and patten, and returns the matched
    /// sentences. A start of 1 selects the first range of 1000 sentences.
    /// </summary>
    private LinqSentLib[] Search(int type, string key, int theme, int start = 1)
    {
        LinqSentLib[] list; string msg, patten;
        Assert.Equal(1, fx.Service.CorpusSearch(out list, out msg, out patten, type, key, start, theme));
        return list;
    }

    // SimpleSearchWin counts the theme's sentences, searches a whole word in the theme and marks it up.
    [Fact]
    public void CorpusSimpleSearch()
    {
        int theme = NewThemeId(), other = NewThemeId();
        // "concatenated" contains "cat" only inside a word, and the other theme's "Another cat."
        // must not be found.
        AddSents(theme, "The cat sat.", "A concatenated word.", "No animal here.");
        AddSents(other, "Another cat.");
        Assert.Equal(3, fx.Service.GetSysLibCountByThemeId(theme));
        // The key is a regex with word boundaries, so only "The cat sat." matches in this theme.
        LinqSentLib s = Assert.Single(Search(1, "\\bcat\\b", theme));
        string shown;
        fx.Service.convertSimpleResult(out shown, 1, s.SrcSent, "cat");
        Assert.Equal("The <fontcolor=red>cat</font> sat.", shown);
        // The key is marked as plain text, so "1.5" marks 1.5 and not 105.
        Assert.Equal(1, fx.Service.convertSimpleResult(out shown, 1, "price 105 or 1.5 dollars", "1.5"));
        Assert.Equal("price 105 or <fontcolor=red>1.5</font> dollars", shown);
    }

    // Rules: each search type finds and leaves out the right sentences (regex patterns built by RegConvertUtility for rules).
    [Fact]
    public void CorpusSearchTypes()
    {
        int theme = NewThemeId();
        // Each sentence is chosen so that at least one search type takes it or leaves it out:
        // "cat" alone, inside a word, or at the start of "cattle", and "1.5" beside "105".
        AddSents(theme, "the cat sat", "a concatenated word", "the dog ran", "the cattle ran", "price 1.5 dollars", "price 105 dollars");
        Func<LinqSentLib[], string[]> texts = l => l.Select(x => x.SrcSent).OrderBy(x => x).ToArray();
        // Type 2 matches "cat" anywhere, even inside "concatenated" and "cattle".
        Assert.Equal(new[] { "a concatenated word", "the cat sat", "the cattle ran" }, texts(Search(2, "cat", theme)));
        // Under type 3, "cat+le" matches only "the cattle ran". In "concatenated", "cat" is
        // followed by "e", not "le".
        Assert.Equal(new[] { "the cattle ran" }, texts(Search(3, "cat+le", theme)));
        // Under type 4, "/" separates alternatives, and "ca?" takes "cat" but not "cattle" or
        // "concatenated".
        Assert.Equal(new[] { "the cat sat", "the dog ran" }, texts(Search(4, "ca?/dog", theme)));
        // "cat*" takes "cat" and "cattle" but not "concatenated", where "cat" is not at the start
        // of a word.
        Assert.Equal(new[] { "the cat sat", "the cattle ran" }, texts(Search(4, "cat*", theme)));
        Assert.Equal(new[] { "the cat sat" }, texts(Search(4, "\"cat sat\"", theme)));
        // Type 1 finds only "price 1.5 dollars", so the dot in the key does not match "105".
        Assert.Equal(new[] { "price 1.5 dollars" }, texts(Search(1, "1.5", theme)));
    }

    // LimitSearchWin and AdvanceSearchWin look around the key word within the given distances.
    [Fact]
    public void CorpusLimitAndAdvanceSearch()
    {
        int theme = NewThemeId();
        AddSents(theme, "a big cat ran away", "a big fat cat ran away", "the black cat sat", "one black cat dog", "the white cat sat");
        LinqSentLib[] list; string msg, patten;
        // The key is "cat", with "big" and "ran" as the other words, each within 1 word. Only "a
        // big cat ran away" has "big" right beside "cat".
        Assert.Equal(1, fx.Service.CorpusLimitSearch(out list, out msg, out patten, 1, "cat", "big", "ran", 1, 1, 1, theme));
        Assert.Equal("a big cat ran away", Assert.Single(list).SrcSent);
        // Raising the first distance to 2 also admits "a big fat cat ran away", where "big" is two
        // words left of "cat".
        fx.Service.CorpusLimitSearch(out list, out msg, out patten, 1, "cat", "big", "ran", 2, 1, 1, theme);
        Assert.Equal(2, list.Length);
        // Two sentences have "black" before "cat". "one black cat dog" is left out because "dog"
        // follows "cat", so only "the black cat sat" remains.
        Assert.Equal(1, fx.Service.CorpusAdvanceSearch(out list, out msg, out patten, 1, "cat", "black", "dog", 2, 2, 1, theme));
        Assert.Equal("the black cat sat", Assert.Single(list).SrcSent);
        string shown;
        // The advanced mark-up takes the same words and distances as the search and must at least
        // mark the key.
        fx.Service.convertAdvanceResult(out shown, 1, list[0].SrcSent, "cat", "black", "dog", 2, 2);
        Assert.Contains("<fontcolor=red>cat</font>", shown);
    }

    // Rule: the vague (type 2) advanced search finds an include word a few words right of the key.
    [Fact]
    public void CorpusVagueAdvanceSearchRightOfKey()
    {
        int theme = NewThemeId();
        AddSents(theme, "the zebra ran after a cat");
        LinqSentLib[] list; string msg, patten;
        // "cat" stands four words right of "zebra" (ran, after, a, cat), which is inside the
        // distance of 5.
        Assert.Equal(1, fx.Service.CorpusAdvanceSearch(out list, out msg, out patten, 2, "zebra", "cat", "dog", 5, 5, 1, theme));
        Assert.Single(list);
    }

    // FileSearchWin searches the theme for the words of a word-list file (one a line) or of a list; a file it
    // cannot open gives 2 and no sentences.
    [Fact]
    public void CorpusFileSearch()
    {
        int theme = NewThemeId();
        AddSents(theme, "the cat sat", "the dog ran", "the bird flew");
        // The word-list file is written into the program's base directory, where the service's
        // file name is resolved.
        string name = ServiceFixture.Unique("a5words") + ".txt", dir = AppDomain.CurrentDomain.BaseDirectory;
        File.WriteAllLines(Path.Combine(dir, name), new[] { "cat", "dog" });
        // The service takes the name after its program folder less that folder's last character (the separator it expects),
        // written with backslashes as an upload's RelativePath is.
        string fileName = Path.Combine(dir, name).Substring(dir.Length - 1).Replace('/', '\\');
        LinqSentLib[] list; string msg;
        // Type 2 looks for each line of the file, "cat" and "dog", so "the bird flew" is left out.
        Assert.Equal(1, fx.Service.CorpusFileSearch(out list, out msg, 2, fileName, 1, theme));
        Assert.Equal(new[] { "the cat sat", "the dog ran" }, list.Select(x => x.SrcSent).OrderBy(x => x));
        // The Ex form takes the word patterns directly, so no file is read.
        Assert.Equal(1, fx.Service.CorpusFileSearchEx(out list, out msg, 1, new[] { "\\bbird\\b", "\\bcat\\b" }, 1, theme));
        Assert.Equal(new[] { "the bird flew", "the cat sat" }, list.Select(x => x.SrcSent).OrderBy(x => x));
        string shown;
        fx.Service.convertFileResult(out shown, 1, "the cat and the dog", new[] { "cat", "dog" });
        Assert.Equal("the <fontcolor=red>cat</font> and the <fontcolor=red>dog</font>", shown);
        Assert.Equal(2, fx.Service.CorpusFileSearch(out list, out msg, 2, "/../../" + fileName, 1, theme));
        Assert.Null(list);
    }

    // Rule: StartCount picks the range of 1000 sentences of the theme that is searched.
    [Fact]
    public void CorpusSearchPagesByStartCount()
    {
        int theme = NewThemeId();
        // 1000 fillers are added first and the zebra sentence last, 1001 rows in all.
        AddSents(theme, Enumerable.Range(0, 1000).Select(i => "filler " + i).Concat(new[] { "the zebra ran" }).ToArray());
        Assert.Equal(1001, fx.Service.GetSysLibCountByThemeId(theme));
        // The zebra sentence is not in the first range of 1000, so start 1 misses it and start 2
        // finds it.
        Assert.Empty(Search(2, "zebra", theme, 1));
        Assert.Single(Search(2, "zebra", theme, 2));
        // The first range holds exactly the 1000 fillers.
        Assert.Equal(1000, Search(2, "filler", theme, 1).Length);
    }

    // The student-sentence searches (all students' sentences, 1000 to a range in id order).
    [Fact]
    public void StudentSentenceSearch()
    {
        string word = ServiceFixture.Unique("zz");
        int id, before;
        using (var db = fx.Db())
        {
            var s = new StuExerSent { SentContent = "my " + word + " essay line" };
            db.AddToStuExerSent(s); db.SaveChanges(); id = s.StuExerSentId;
            // Counting the rows with smaller ids gives the new sentence's place in id order across
            // all students' sentences.
            before = db.StuExerSent.Count(x => x.StuExerSentId < id);
        }
        // For example, before = 2500 gives start 3, the range covering places 2001 to 3000, which
        // includes this sentence at place 2501.
        int start = before / 1000 + 1;
        WriteSysLinq.DB.StuExerSent[] list; string msg, patten;
        // The unique word makes this the only student sentence that type 2 can match in that
        // range.
        Assert.Equal(1, fx.Service.StuExerCorpusSearch(out list, out msg, out patten, 2, word, start, 0));
        Assert.Equal(id, Assert.Single(list).StuExerSentId);
        // "my" stands just before the word, and "nothing" does not appear, so the sentence is
        // kept.
        fx.Service.StuExerCorpusAdvanceSearch(out list, out msg, out patten, 1, word, "my", "nothing", 2, 2, start, 0);
        Assert.Single(list);
        // Of the two words in the list, only the first occurs anywhere, so one sentence comes
        // back.
        fx.Service.StuExerCorpusFileSearchEx(out list, out msg, 2, new[] { word, "no-such-" + word }, start, 0);
        Assert.Single(list);
    }
}
