/*
 * Exercises IWriteSysService's teaching-resource calls in the order the corpus and resource
 * windows make them. Each test creates rows under names from Unique, finds them through the same
 * searches and paged look-ups, edits and re-reads them, and removes most of what it added. In the
 * clean-up, entries are deleted before the type, word or category that holds them; the last test
 * shows a type delete is refused while entries remain. The class sits in xUnit's "service"
 * collection, so its tests run one after another with the collection's other tests and all receive
 * the same ServiceFixture through the constructor.
 */
using System.Linq;
using WriteSysEntity.DB;
using WriteSysService;
using WriteSysUtil;
using Xunit;
using static ServiceFixture;

// Teaching resources, called as the corpus and resource windows call them.
[Collection("service")]
public class ResourcesTests
{
    private readonly ServiceFixture fx;
    public ResourcesTests(ServiceFixture fx)
    {
        this.fx = fx;
    }

    /// <summary>
    /// Every call below goes through this property, which reads the service from the fixture on
    /// each access.
    /// </summary>
    private IWriteSysService S { get { return fx.Service; } }

    // VocabularyManage adds a word and its meanings and finds it by word and level; AddVocabulary edits the row
    // the list gave it (deletes that row's meanings, adds the new ones); AddExtendVocabulary adds, lists by type, edits
    // and deletes its extended words; the word is deleted.
    [Fact]
    public void Vocabulary()
    {
        var level = fx.MakeCategory();
        string w = Unique("w");
        // InsertWordDict returns the new row's id, which the meaning rows and later look-ups key
        // on. Meaning holds the meanings joined by commas, and each meaning is also stored as its
        // own WordMeaning row.
        int id = S.InsertWordDict(new WordDict { Word = w, CategoryID = level.CategoryID, Meaning = "m1,m2" });
        Assert.True(id > 0);
        foreach (string m in new[] { "m1", "m2" }) Assert.True(S.AddWordMeaning(new WordMeaning { WordDictID = id, Meaning = m }));
        PageInfo info;
        // With the word and the level both given, the search must return exactly this row. Its
        // WordMeaning collection is what the edit step below deletes.
        WordDict row = Assert.Single(S.getVocabularyManageByPage(out info, new WordDictFilter { WordKey = w, CmbLevel = level.CategoryID }, Page(16)));
        row.Word = w + "x";
        row.Meaning = "n1,n2,n3";
        Assert.True(S.UpdateWordDict(row));
        // The edit mirrors the window: first the old meaning rows go, then one row is added for
        // each comma-separated part of the new Meaning, giving n1, n2 and n3.
        foreach (WordMeaning m in row.WordMeaning.ToList()) S.DeleteWordMeaning(m.MeaningId);
        foreach (string m in row.Meaning.Split(',')) S.AddWordMeaning(new WordMeaning { WordDictID = id, Meaning = m });
        // The look-up uses the old text w and still finds the renamed w+"x", so it matches a part
        // of the word, not the whole.
        Assert.Equal(w + "x", Assert.Single(S.GetVocabularyByWordAndLevel(w, level.CategoryID)).Word);
        Assert.Equal(new[] { "n1", "n2", "n3" }, S.GetAllWordMeaningByDictId(id).Select(m => m.Meaning).OrderBy(m => m));

        var type = fx.Add(new WordTypes { WordTypeName = Unique("t") });
        Assert.True(S.InsertExends(new Exends { WordDicId = id, WordTypeId = type.WordTypeId, ExendSrc = "ex", Mem = "n" }));
        // GetAllExendsByLevelId is given the word's id and the type id. The extended word comes
        // back carrying its type's name.
        var ex = Assert.Single(S.GetAllExendsByLevelId(id, type.WordTypeId));
        Assert.Equal(type.WordTypeName, ex.WordTypeName);
        ex.ExendsSrc = "ex2";
        Assert.True(S.UpdateExends(ex));
        Assert.Equal("ex2", Assert.Single(S.GetExends(id)).ExendsSrc);
        Assert.True(S.DeleteExends(ex.ExendsId));

        // The meanings go first, then the word. After that, GetWordDict(w) finds nothing.
        foreach (var m in S.GetAllWordMeaningByDictId(id)) S.DeleteWordMeaning(m.MeaningId);
        Assert.True(S.DeleteWordDict(id));
        Assert.Empty(S.GetWordDict(w));
    }

    // WordGroupTypeManage keeps the types; AddWordGroup checks for a duplicate, adds; WordGroupManage edits, deletes.
    [Fact]
    public void WordGroups()
    {
        string tn = Unique("wgt");
        Assert.True(S.InsertWordGroupType(new WordGroupType { WordGroupTypeName = tn }));
        // InsertWordGroupType returns only a bool, so the new type is found again by its unique
        // name to learn its id.
        var type = S.GetWordGroupType().Single(t => t.WordGroupTypeName == tn);
        type.WordGroupTypeName = tn + "x";
        Assert.True(S.UpdateWordGroupType(type));
        Assert.Equal(tn + "x", S.GetWordGroupTypeById(type.WordGroupTypeId).WordGroupTypeName);

        var filter = new WordGroupFilter { WordGroupTypeId = type.WordGroupTypeId, WordGroupContent = Unique("wg"), Meaning = "m" };
        PageInfo info;
        // This empty search is the duplicate check done before adding. The same filter then finds
        // exactly the new group.
        Assert.Empty(S.GetWordGroupByStringConditionEx(out info, filter, Page(24)));
        // AddWordGroup returns the new group's id, unlike most Add calls here, which return a
        // bool.
        int id = S.AddWordGroup(new WordGroup { WordGroupTypeId = type.WordGroupTypeId, WordGroupContent = filter.WordGroupContent, WordGroupMeaning = "m" });
        Assert.Equal(id, Assert.Single(S.GetWordGroupByStringConditionEx(out info, filter, Page(24))).WordGroupId);
        var g = S.GetWordGroupById(id);
        g.WordGroupMeaning = "m2";
        Assert.True(S.UpdateWordGroup(g));
        Assert.Equal("m2", S.GetWordGroupById(id).WordGroupMeaning);
        // The group is deleted before its type, and afterwards the type list no longer holds that
        // id.
        Assert.True(S.DelWordGroup(id));
        Assert.True(S.DeleteWordGroupType(type.WordGroupTypeId));
        Assert.DoesNotContain(S.GetWordGroupType(), t => t.WordGroupTypeId == type.WordGroupTypeId);
    }

    // TopicWordTypeManage, AddTopicWord (duplicate check, add), TopicWordManage (search, edit, delete).
    [Fact]
    public void TopicWords()
    {
        string tn = Unique("twt");
        Assert.True(S.InsertTopicWordType(new TopicWordType { TopicWordTypeName = tn }));
        var type = S.GetTopicWordType().Single(t => t.TopicWordTypeName == tn);
        type.TopicWordTypeName = tn + "x";
        Assert.True(S.UpdateTopicWordType(type));
        Assert.Equal(tn + "x", S.GetTopicWordTypeById(type.TopicWordTypeId).TopicWordTypeName);

        // TopicId in the filter takes the type's id.
        var filter = new TopicWordFilter { TopicId = type.TopicWordTypeId, TopicWordContent = Unique("tw"), Meaning = "m" };
        PageInfo info;
        Assert.Empty(S.GetTopicWordByStringConditionEx(out info, filter, Page(24)));
        // AddTopicWord returns a bool, so the new word's id comes from the search below with the
        // same filter.
        Assert.True(S.AddTopicWord(new TopicWord { TopicWordTypeId = type.TopicWordTypeId, TopicWordContent = filter.TopicWordContent, TopicWordMeaning = "m" }));
        var row = Assert.Single(S.GetTopicWordByStringConditionEx(out info, filter, Page(24)));
        // The paged row is a list entry; the word to edit is read again by its id.
        var word = S.GetTopicWordById(row.TopicWordId);
        word.TopicWordMeaning = "m2";
        Assert.True(S.UpdateTopicWord(word));
        Assert.Equal("m2", S.GetTopicWordById(row.TopicWordId).TopicWordMeaning);
        Assert.True(S.DelTopicWord(row.TopicWordId));
        Assert.True(S.DeleteTopicWordType(type.TopicWordTypeId));
    }

    // ClauseSentManage (types by name, paged), clause words by word and level, their examples.
    [Fact]
    public void Clauses()
    {
        string tn = Unique("ct");
        Assert.True(S.InsertClauseSentType(new ClauseSentType { ClauseTypeName = tn }));
        PageInfo info;
        // The new type's id is learned by finding it through the paged search on its name.
        var type = Assert.Single(S.getClauseSentTypeByPage(out info, new ClauseSentTypeFilter { WordKey = tn }, Page(17)));
        type.ClauseTypeName = tn + "x";
        Assert.True(S.UpdateClauseSentType(type));
        Assert.Single(S.GetClauseSentTypeByWord(tn + "x"));

        string w = Unique("cw");
        Assert.True(S.AddClauseSentWord(new ClauseSentWord { ClauseTypeId = type.ClauseTypeId, ClauseSentWordText = w }));
        var word = Assert.Single(S.getClauseSentWordByPage(out info, new ClauseSentWordFilter { WordKey = w, CmbLevel = type.ClauseTypeId }, Page(17)));
        Assert.True(S.AddClauseExample(new ClauseExample { ClauseSentWordId = word.ClauseSentWordId, ClauseExampleText = "e1" }));
        // AddClauseExample returns no id, so the example is picked out of all examples by its
        // word's id. Single suffices because the word has just been made.
        var example = S.GetAllClauseExample().Single(e => e.ClauseSentWordId == word.ClauseSentWordId);
        example.ClauseExampleText = "e2";
        Assert.True(S.UpdateClauseExample(example));
        Assert.Contains(S.GetAllClauseExample(), e => e.ClauseExampleId == example.ClauseExampleId && e.ClauseExampleText == "e2");
        // Delete order is example, then word, then type.
        Assert.True(S.DeleteClauseExample(example.ClauseExampleId));
        Assert.True(S.DeleteClauseSentWord(word.ClauseSentWordId));
        Assert.Empty(S.GetClauseSentWordByWord(w));
        Assert.True(S.DeleteClauseSentType(type.ClauseTypeId));
    }

    // WordConjunctionTypeManage and WordConjunctionManage (paged by word and type, edit, delete).
    [Fact]
    public void Conjunctions()
    {
        string tn = Unique("jt");
        Assert.True(S.InsertWordConjunctionType(new WordConjunctionType { ConjunctionTypeName = tn }));
        // The keyword is matched against type names. The unique name gives exactly one match.
        var type = Assert.Single(S.GetAllWordconjunctionTypeByWord(tn));
        string w = Unique("j");
        Assert.True(S.AddWordConjunction(new WordConjunction { ConjunctionTypeId = type.ConjunctionTypeId, ConjunctionWord = w, Meaning = "m" }));
        PageInfo info;
        // The paged search needs both the word and the type id given as CmbLevel.
        var c = Assert.Single(S.getWordConjunctionByPage(out info, new WordConjunctionFilter { WordKey = w, CmbLevel = type.ConjunctionTypeId }, Page(17)));
        c.ConjunctionWord = w + "x";
        Assert.True(S.UpdateWordConjunction(c));
        // Searching by the old text still finds the renamed word, the same part-of-word match as
        // the vocabulary search.
        Assert.Equal(w + "x", Assert.Single(S.GetWordConjunctionByWordAndLevel(w, type.ConjunctionTypeId)).ConjunctionWord);
        Assert.True(S.DeleteWordConjunction(c.ConjunctionId));
        Assert.True(S.DeleteWordConjunctionType(type.ConjunctionTypeId));
        Assert.Empty(S.GetAllWordconjunctionTypeByWord(tn));
    }

    // SentPatternCategoryManage, SentPatternManage (search, then by category) and the patterns' sentences.
    [Fact]
    public void SentPatterns()
    {
        string cn = Unique("pc");
        Assert.True(S.InsertSentPatternCategory(new SentPatternCategory { SentPatternCategoryName = cn }));
        var cat = S.GetSentPatternCategory().Single(c => c.SentPatternCategoryName == cn);
        cat.SentPatternCategoryName = cn + "x";
        Assert.True(S.UpdateSentPatternCategory(cat));
        Assert.Contains(S.GetSentPatternCategory(), c => c.SentPatternCategoryName == cn + "x");

        string content = Unique("sp");
        Assert.True(S.AddSentPattern(new SentPattern { SentPatternCategoryID = cat.SentPatternCategoryID, SentPatternContent = content, Meaning = "m" }));
        // The predicate form of Single counts only the pattern in this category among whatever the
        // search returns.
        var pattern = Assert.Single(S.GetSentPatternByStringConditionEx(content, ""), p => p.SentPatternCategoryID == cat.SentPatternCategoryID);
        // With meaning "m", the non-Ex search also finds the pattern.
        Assert.Single(S.GetSentPatternByStringCondition(content, "m"));
        Assert.True(S.AddPatternSent(new PatternSent { SentPatternID = pattern.SentPatternID, Sent = content + " s1", Meaning = "m" }));
        var sent = Assert.Single(S.GetPatternSent(pattern.SentPatternID));
        sent.Sent = content + " s2";
        Assert.True(S.UpdatePatternSent(sent));
        Assert.Equal(content + " s2", S.GetPatternSentById(sent.SentPatternSentID).Sent);
        // Sentences are searchable by their own text, with an empty second condition.
        Assert.Single(S.GetPatternSentByStringCondition(content + " s2", ""));
        // Delete order is sentence, then pattern, then category.
        Assert.True(S.DelPatternSent(sent.SentPatternSentID));
        Assert.True(S.DelSentPattern(pattern.SentPatternID));
        Assert.True(S.DeleteSentPatternCategory(cat.SentPatternCategoryID));
    }

    // ProverbTypeManage and ProverbManage (paged by text and type, edit, delete).
    [Fact]
    public void Proverbs()
    {
        string tn = Unique("pt");
        Assert.True(S.InsertProverbType(new ProverbType { ProverbTypeName = tn }));
        var type = Assert.Single(S.GetAllProverbTypeByWord(tn));
        type.ProverbTypeName = tn + "x";
        Assert.True(S.UpdateProverbType(type));
        string content = Unique("p");
        Assert.True(S.AddProverb(new Proverb { ProverbTypeId = type.ProverbTypeId, ProverbContent = content, ProverbSource = "src" }));
        PageInfo info;
        // The empty meaning leaves that condition out, so content and type alone pick the proverb.
        var proverb = Assert.Single(S.GetProverbByPage(out info, new ProverbFilter { content = content, meaning = "", cmbLevel = type.ProverbTypeId }, Page(17)));
        proverb.ProverbSource = "src2";
        Assert.True(S.UpdateProverb(proverb));
        // The search by content returns the edited source, showing that UpdateProverb kept the
        // row's id and content.
        Assert.Equal("src2", Assert.Single(S.GetProverbByStringCondition(content, "")).ProverbSource);
        Assert.True(S.DelProverb(proverb.ProverbID));
        Assert.True(S.DeleteProverbType(type.ProverbTypeId));
    }

    // ModelManage lists model texts by theme and text, AddModel adds and edits them.
    [Fact]
    public void ModelTexts()
    {
        var theme = fx.Add(new Theme { ThemeName = Unique("th") });
        string content = Unique("mt");
        Assert.True(S.InsertWriteModel(new WriteModel { ThemeID = theme.ThemeId, ModelContent = content, ModelMeaning = "m" }));
        PageInfo info;
        // With the theme set and empty content and meaning, the paged search lists the theme's
        // models, here just the one added.
        var model = Assert.Single(S.getWriteModelByPageOrCategoryID(out info, new WriteModelFilter { themeId = theme.ThemeId, content = "", meaning = "" }, Page(17)));
        Assert.Contains(S.GetAllThemeByWriteModel(), t => t.ThemeId == theme.ThemeId);
        model.ModelMeaning = "m2";
        Assert.True(S.UpdateWriteModel(model));
        Assert.Equal("m2", Assert.Single(S.GetWriteModelByStringCondition(content, "")).ModelMeaning);
        Assert.True(S.DeleteWriteModel(model.WriteModelID));
        // GetWriteModelByCategoryID is given the theme id. It is empty once the theme's only model
        // is deleted.
        Assert.Empty(S.GetWriteModelByCategoryID(theme.ThemeId));
    }

    // EssayManage pages essays by title and theme, AddEssay adds and edits them.
    [Fact]
    public void Essays()
    {
        var theme = fx.Add(new Theme { ThemeName = Unique("th") });
        string title = Unique("e");
        Assert.True(S.AddEssay(new Essay { ThemeId = theme.ThemeId, EssayEngTitle = title, EssayEngContent = "text", EssayChnTitle = "c" }));
        PageInfo info;
        // The paged row is a list entry; the full essay to edit is read again by EssayId.
        var row = Assert.Single(S.getEssayEntityByPageManage(out info, new EssayFilter { ETitle = title, CTitle = "", ThemeId = theme.ThemeId }, Page(22)));
        var essay = S.GetEssayByEssayId(row.EssayId);
        essay.EssayEngContent = "text2";
        Assert.True(S.UpdateEssay(essay));
        Assert.Equal("text2", Assert.Single(S.GetEssayByStringCondition(title, "")).EssayEngContent);
        Assert.True(S.DelEssay(row.EssayId));
        // After DelEssay the title search is empty.
        Assert.Empty(S.GetEssayByStringCondition(title, ""));
    }

    // AddExamQuestion adds and edits (dropping the old sections first); ExamQuestionManage pages by title and
    // article type (SeeExamQuestion shows the row's type and category names), exports with the type's name and
    // deletes with the sections.
    [Fact]
    public void ExamQuestions()
    {
        var at = fx.Add(new ArticleType { ArticleTypeName = Unique("at") });
        var cat = fx.MakeCategory();
        string title = Unique("q");
        // AddExamQuestionEx returns the new question's id, which must be above 0. The sections
        // added next key on it.
        int id = S.AddExamQuestionEx(new ExamQuestion { ArticleTypeID = at.ArticleTypeID, CategoryID = cat.CategoryID, ExamTitle = title, ExamWordNum = 120 });
        Assert.True(id > 0);
        var s1 = fx.Add(new ExamQuestionSection { ExamQuestionId = id, SectionContent = "a" });
        var s2 = fx.Add(new ExamQuestionSection { ExamQuestionId = id, SectionContent = "b" });
        PageInfo info;
        // The paged row carries the article type and category names and the ids of all its
        // sections. Those ids are sorted because their order is not checked.
        var row = Assert.Single(S.getExamQuestionEntityByPage(out info, title, at.ArticleTypeID, Page(20)));
        Assert.Equal(at.ArticleTypeName, row.ArticleTypeName);
        Assert.Equal(cat.CategoryName, row.CategoryName);
        Assert.Equal(new[] { s1.SectionId, s2.SectionId }, row.SectionId.OrderBy(x => x));

        ArticleType type;
        // Besides the question, GetExamQuestionById hands back its article type through the out
        // parameter.
        var q = S.GetExamQuestionById(out type, id);
        Assert.Equal(at.ArticleTypeID, type.ArticleTypeID);
        // As in the edit window, the old sections are deleted by their id list before the update.
        // Afterwards the row lists no sections, even when found with article type 0, which leaves
        // the type condition out.
        Assert.True(S.DeleteExamQuestionSectionByList(row.SectionId.ToArray()));
        q.ExamWordNum = 150;
        Assert.True(S.UpdateExamQuestion(q));
        Assert.Empty(Assert.Single(S.getExamQuestionEntityByPage(out info, title, 0, Page(20))).SectionId);
        var exported = Assert.Single(S.GetExamQuestionByFilter(title, at.ArticleTypeID));
        Assert.Equal(150, exported.ExamWordNum);
        // ArticleTypeID on the exported row is nullable, hence .Value. Its id maps back to the
        // type's name.
        Assert.Equal(at.ArticleTypeName, S.GetArticleTypeNameById(exported.ArticleTypeID.Value));
        Assert.True(S.DeleteExamQuestion(id));
        // Once the question is deleted, a title search with no type condition is empty.
        Assert.Empty(S.GetExamQuestionByFilter(title, 0));
    }

    // WriteSkillManage pages by title; AddWriteSkill adds and edits.
    [Fact]
    public void WriteSkills()
    {
        string title = Unique("ws");
        Assert.True(S.AddWriteSkill(new WriteSkill { WriteSkillTitle = title, WriteSkillContent = "c" }));
        PageInfo info;
        // The filter's second member is content, and empty leaves it out.
        var skill = Assert.Single(S.getWriteSkillByPage(out info, new WriteSkillFilter { Title = title, content = "" }, Page(17)));
        skill.WriteSkillContent = "c2";
        Assert.True(S.UpdateWriteSkill(skill));
        Assert.Contains(S.GetAllWriteSkill(), k => k.WriteSkillID == skill.WriteSkillID && k.WriteSkillContent == "c2");
        Assert.True(S.DeleteWriteSkill(skill.WriteSkillID));
        // After the delete, the same title search is empty.
        Assert.Empty(S.getWriteSkillByPage(out info, new WriteSkillFilter { Title = title, content = "" }, Page(17)));
    }

    // WriteFormatManage pages by content and description, exports with the article type's name; AddWriteFormat.
    [Fact]
    public void WriteFormats()
    {
        var at = fx.Add(new ArticleType { ArticleTypeName = Unique("at") });
        string content = Unique("wf");
        Assert.True(S.AddWriteFormat(new WriteFormat { ArticleTypeID = at.ArticleTypeID, WriteFormatContent = content, WriteFormatDesc = "d" }));
        PageInfo info;
        // Both content and description "d" match before the edit.
        var row = Assert.Single(S.getWriteFormatEntityByPage(out info, new WriteFormatFilter { content = content, desc = "d" }, Page(17)));
        var format = Assert.Single(S.GetWriteFormatByStringCondition(content, ""));
        Assert.Equal(row.WriteFormatId, format.WriteFormatID);
        format.WriteFormatDesc = "d2";
        Assert.True(S.UpdateWriteFormat(format));
        // After the edit to "d2", the description "d " with its trailing space finds nothing,
        // while "d" matched before: the space counts as part of the condition.
        Assert.Empty(S.getWriteFormatEntityByPage(out info, new WriteFormatFilter { content = content, desc = "d " }, Page(17)));
        // Searching by description "d2" finds the edited format. Its nullable ArticleTypeID maps
        // back to the article type's name.
        Assert.Equal(at.ArticleTypeName, S.GetArticleTypeNameById(Assert.Single(S.GetWriteFormatByStringCondition(content, "d2")).ArticleTypeID.Value));
        Assert.True(S.DeleteWriteFormat(format.WriteFormatID));
    }

    // WriteKnowledgeManage pages by title and content; AddWriteKnowledge adds and edits.
    [Fact]
    public void WriteKnowledge()
    {
        string title = Unique("wk");
        Assert.True(S.AddWriteKnowledge(new WriteKnowledge { WriteKnowledgeTitle = title, WriteKnowledgeContent = "c" }));
        PageInfo info;
        var k = Assert.Single(S.getWriteKnowledgeByPage(out info, new WriteKnowledgeFilter { title = title, content = "" }, Page(17)));
        k.WriteKnowledgeContent = "c2";
        Assert.True(S.UpdateWriteKnowledge(k));
        // The content condition now finds the row by its new text "c2".
        Assert.Single(S.getWriteKnowledgeByPage(out info, new WriteKnowledgeFilter { title = title, content = "c2" }, Page(17)));
        Assert.True(S.DeleteWriteKnowledge(k.WriteKnowledgeID));
        // After the delete, the full list no longer holds the id.
        Assert.DoesNotContain(S.GetAllWriteKnowledge(), x => x.WriteKnowledgeID == k.WriteKnowledgeID);
    }

    // Paging as every manage window uses it: rows counted, pages rounded up, the pages together hold every row
    // once, a page before the first or past the last comes back as the nearest one, and no rows is one empty page.
    [Fact]
    public void Paging_CountsRoundsAndClampsThePage()
    {
        string t = Unique("pg");
        // Five rows whose titles all start with t, so the title filter matches exactly these five.
        for (int i = 0; i < 5; i++) Assert.True(S.AddWriteKnowledge(new WriteKnowledge { WriteKnowledgeTitle = t + i }));
        var f = new WriteKnowledgeFilter { title = t, content = "" };
        PageInfo info;
        var first = S.getWriteKnowledgeByPage(out info, f, Page(2));
        // Page size 2 over 5 rows gives AllNum 5 and PageNum ceil(5/2) = 3. CurrentPage is 0,
        // since pages count from 0, and the page holds 2 rows.
        Assert.Equal(new[] { 2, 5, 3, 0 }, new[] { first.Length, info.AllNum, info.PageNum, info.CurrentPage });
        // Page 7 is past the end, so it comes back as page 2, the last one, which holds only the
        // fifth row.
        var last = S.getWriteKnowledgeByPage(out info, f, Page(2, 7));
        Assert.Equal(new[] { 1, 2 }, new[] { last.Length, info.CurrentPage });
        // Pages 0, 1 and 2 together give all five titles once each. Sorting both sides removes any
        // dependence on row order.
        var rows = first.Concat(S.getWriteKnowledgeByPage(out info, f, Page(2, 1))).Concat(last).Select(k => k.WriteKnowledgeTitle);
        Assert.Equal(Enumerable.Range(0, 5).Select(i => t + i), rows.OrderBy(x => x));
        // A page of -1 is brought back to page 0.
        S.getWriteKnowledgeByPage(out info, f, Page(2, -1));
        Assert.Equal(0, info.CurrentPage);
        Assert.Empty(S.getWriteKnowledgeByPage(out info, new WriteKnowledgeFilter { title = Unique("none"), content = "" }, Page(2)));
        // With no matches, AllNum is 0 but PageNum is 1, one empty page, and CurrentPage is 0.
        Assert.Equal(new[] { 0, 1, 0 }, new[] { info.AllNum, info.PageNum, info.CurrentPage });
        foreach (var k in first.Concat(last)) S.DeleteWriteKnowledge(k.WriteKnowledgeID);
    }

    // Searches by text and level: the level (word category, proverb type, article type) must match as well as the
    // text; an empty text, or a 0 theme or article type, leaves that condition out.
    [Fact]
    public void Search_MatchesTextAndLevel()
    {
        var a = fx.MakeCategory();
        var b = fx.MakeCategory();
        string w = Unique("lv");
        int id = S.InsertWordDict(new WordDict { Word = w, CategoryID = a.CategoryID });
        PageInfo info;
        // The same word under the other category finds nothing, so the level must match.
        Assert.Empty(S.getVocabularyManageByPage(out info, new WordDictFilter { WordKey = w, CmbLevel = b.CategoryID }, Page(16)));
        // w.Substring(3) drops the first three characters and still matches, so this look-up finds
        // the text inside a word, not only at its start.
        Assert.Single(S.GetVocabularyByWordAndLevel(w.Substring(3), a.CategoryID));
        S.DeleteWordDict(id);

        var theme = fx.Add(new Theme { ThemeName = Unique("th") });
        string mc = Unique("mc");
        Assert.True(S.InsertWriteModel(new WriteModel { ThemeID = theme.ThemeId, ModelContent = mc, ModelMeaning = "mm" }));
        // themeId 0 leaves the theme out, and the content alone finds the model.
        var model = Assert.Single(S.getWriteModelByPageOrCategoryID(out info, new WriteModelFilter { themeId = 0, content = mc, meaning = "" }, Page(17)));
        // The right theme with meaning "zz" finds nothing, so every given condition must hold
        // together.
        Assert.Empty(S.getWriteModelByPageOrCategoryID(out info, new WriteModelFilter { themeId = theme.ThemeId, content = mc, meaning = "zz" }, Page(17)));
        S.DeleteWriteModel(model.WriteModelID);

        string pn = Unique("pt");
        Assert.True(S.InsertProverbType(new ProverbType { ProverbTypeName = pn }));
        var pt = S.GetAllProverbType().Single(t => t.ProverbTypeName == pn);
        string pc = Unique("pv");
        Assert.True(S.AddProverb(new Proverb { ProverbTypeId = pt.ProverbTypeId, ProverbContent = pc }));
        // Empty content and meaning with the type id list every proverb of the new type, which is
        // just this one.
        var proverb = Assert.Single(S.GetProverbByStringCondition1("", "", pt.ProverbTypeId));
        // The id one above the new type's is some other type, so the proverb is not found.
        Assert.Empty(S.GetProverbByPage(out info, new ProverbFilter { content = pc, meaning = "", cmbLevel = pt.ProverbTypeId + 1 }, Page(17)));
        S.DelProverb(proverb.ProverbID);
        S.DeleteProverbType(pt.ProverbTypeId);

        var at = fx.Add(new ArticleType { ArticleTypeName = Unique("at") });
        var other = fx.Add(new ArticleType { ArticleTypeName = Unique("at") });
        string title = Unique("q");
        int q = S.AddExamQuestionEx(new ExamQuestion { ArticleTypeID = at.ArticleTypeID, ExamTitle = title });
        // Under another article type the question is hidden.
        Assert.Empty(S.GetExamQuestionByFilter(title, other.ArticleTypeID));
        // With type 0 and the title minus its first two characters, the question is found, so the
        // title also matches inside.
        Assert.Single(S.getExamQuestionEntityByPage(out info, title.Substring(2), 0, Page(20)));
        S.DeleteExamQuestion(q);
    }

    // Look-ups by word: the dictionary matches from the start of a word only; a conjunction search that finds no
    // word falls back to the conjunctions of the types whose name holds it; an empty type keyword lists every type.
    [Fact]
    public void ByWord_Lookups()
    {
        var level = fx.MakeCategory();
        string w = Unique("bw");
        int id = S.InsertWordDict(new WordDict { Word = w, CategoryID = level.CategoryID });
        // The first six characters of w, a prefix, find the word; from the third character on
        // (637) nothing is found, unlike the vocabulary search above.
        Assert.Contains(S.GetWordDict(w.Substring(0, 6)), d => d.WordDictID == id);
        Assert.Empty(S.GetWordDict(w.Substring(2)));
        S.DeleteWordDict(id);

        string tn = Unique("jt");
        Assert.True(S.InsertWordConjunctionType(new WordConjunctionType { ConjunctionTypeName = tn }));
        var type = Assert.Single(S.GetAllWordconjunctionTypeByWord(tn));
        Assert.True(S.AddWordConjunction(new WordConjunction { ConjunctionTypeId = type.ConjunctionTypeId, ConjunctionWord = Unique("j") }));
        // tn names a type, not a conjunction word, so the one conjunction returned is the one
        // added under that type.
        var c = Assert.Single(S.GetWordConjunctionByWord(tn));
        Assert.Equal(type.ConjunctionTypeId, c.ConjunctionTypeId);
        // A keyword held by the names of two types finds the conjunctions of both.
        Assert.True(S.InsertWordConjunctionType(new WordConjunctionType { ConjunctionTypeName = tn + "b" }));
        var type2 = Assert.Single(S.GetAllWordconjunctionTypeByWord(tn + "b"));
        Assert.True(S.AddWordConjunction(new WordConjunction { ConjunctionTypeId = type2.ConjunctionTypeId, ConjunctionWord = Unique("j") }));
        // tn is a prefix of tn+"b", so both type names hold it and both types' conjunctions come
        // back.
        var both = S.GetWordConjunctionByWord(tn);
        Assert.Equal(new[] { type.ConjunctionTypeId, type2.ConjunctionTypeId }.OrderBy(t => t), both.Select(x => x.ConjunctionTypeId).OrderBy(t => t));
        foreach (var x in both) S.DeleteWordConjunction(x.ConjunctionId);
        S.DeleteWordConjunctionType(type.ConjunctionTypeId);
        S.DeleteWordConjunctionType(type2.ConjunctionTypeId);

        string pn = Unique("pt");
        Assert.True(S.InsertProverbType(new ProverbType { ProverbTypeName = pn }));
        var pt = Assert.Single(S.GetAllProverbTypeByWord(pn));
        // An empty keyword lists every type, so the list includes the new one.
        Assert.Contains(S.GetAllProverbTypeByWord(""), t => t.ProverbTypeId == pt.ProverbTypeId);
        S.DeleteProverbType(pt.ProverbTypeId);
    }

    // A type that still holds entries is not deleted (false, the type stays) until its entries are gone.
    [Fact]
    public void TypeDelete_RefusedWhileEntriesRemain()
    {
        string tn = Unique("pt");
        Assert.True(S.InsertProverbType(new ProverbType { ProverbTypeName = tn }));
        var type = Assert.Single(S.GetAllProverbTypeByWord(tn));
        Assert.True(S.AddProverb(new Proverb { ProverbTypeId = type.ProverbTypeId, ProverbContent = Unique("p") }));
        // With one proverb still under it, DeleteProverbType returns false, and the type is still
        // found by its name.
        Assert.False(S.DeleteProverbType(type.ProverbTypeId));
        Assert.Single(S.GetAllProverbTypeByWord(tn));
        // Once its only proverb is gone, the same delete succeeds.
        Assert.True(S.DelProverb(Assert.Single(S.GetProverbByStringCondition1("", "", type.ProverbTypeId)).ProverbID));
        Assert.True(S.DeleteProverbType(type.ProverbTypeId));
    }
}
