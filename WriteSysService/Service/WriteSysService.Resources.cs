/*
 * Serves the teaching resources: essays, exam questions and their sections, sentence patterns,
 * proverbs, topic words, word groups and conjunctions, the word dictionary with its extended
 * words, and writing formats, knowledge, models and skills. Most calls create a fresh business or
 * data-access object, forward the arguments and return its result, turning lists into arrays with
 * ToArray. The paged calls for the manage windows pass a filter's fields to a search, then go
 * through ListPage. ListPage loads the whole result into memory and hands it to Page, which cuts
 * out one page and fills the out PageInfo. Several listings copy each row into a flat entity for a
 * grid, and UpdateExends maps the other way, from the grid entity back to a stored Exends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysBll.SourceExtendWordBll;
using WriteSysBll.ThemeManage;
using WriteSysBll.WriteDict;
using WriteSysBll.WriteExercise;
using WriteSysBll.WriteSent;
using WriteSysBll.WriteSkill;
using WriteSysBll.WriteTopicWord;
using WriteSysBll.WriteWordGroup;
using WriteSysDao.SourceExtendWordDao;
using WriteSysDao.WriteExercise;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Teaching resources.
    public partial class WriteSysService
    {
        /// <summary>
        /// Each add, delete, get and update call here builds its own business or data-access
        /// object, so calls share no state. The flag or entity it answers goes back to the client
        /// as is.
        /// </summary>
        public bool AddClauseExample(ClauseExample clauseExample) { return new ClauseExampleBll().InsertClauseExample(clauseExample); }
        public bool AddClauseSentWord(ClauseSentWord clauseSentWord) { return new ClauseSentWordBll().InsertClauseSentWord(clauseSentWord); }
        public bool AddEssay(Essay essay) { return new EssayBll().InsertEssay(essay); }
        public bool AddExamQuestion(ExamQuestion examQuestion) { return new ExamQuestionBll().InsertExamQuestion(examQuestion); }
        /// <summary>
        /// Hands back the int that InsertExamQuestionEx answers, where AddExamQuestion gives only a
        /// success flag.
        /// </summary>
        public int AddExamQuestionEx(ExamQuestion examQuestion) { return new ExamQuestionBll().InsertExamQuestionEx(examQuestion); }
        public bool AddPatternSent(PatternSent patternSent) { return new PatternSentBll().InsertPatternSent(patternSent); }
        public bool AddProverb(Proverb proverb) { return new ProverbBll().InsertProverb(proverb); }
        public bool AddSentPattern(SentPattern sentPattern) { return new SentPatternBll().InsertSentPattern(sentPattern); }
        public bool AddTopicWord(TopicWord topicWord) { return new TopicWordBll().InsertTopicWord(topicWord); }
        public bool AddWordConjunction(WordConjunction wordConjunction) { return new WordConjunctionBll().InsertWordConjunction(wordConjunction); }
        /// <summary>
        /// Passes on the int that InsertWordGroup answers, unlike the flag-returning adds around
        /// it.
        /// </summary>
        public int AddWordGroup(WordGroup wordGroup) { return new WordGroupBll().InsertWordGroup(wordGroup); }
        public bool AddWordMeaning(WordMeaning wordMeaning) { return new WordMeaningBll().InsertWordMeaning(wordMeaning); }
        public bool AddWriteFormat(WriteFormat writeFormat) { return new WriteFormatBll().InsertWriteFormat(writeFormat); }
        public bool AddWriteKnowledge(WriteKnowledge writeKnowledge) { return new WriteKnowledgeBll().InsertWriteKnowledge(writeKnowledge); }
        public bool AddWriteSkill(WriteSkill writeSkill) { return new WriteSkillBll().InsertWriteSkill(writeSkill); }
        public bool DelEssay(int essayId) { return new EssayBll().DeleteEssay(essayId); }
        public bool DeleteClauseExample(int clauseExampleId) { return new ClauseExampleBll().DeleteClauseExample(clauseExampleId); }
        public bool DeleteClauseSentType(int clauseSentTypeId) { return new ClauseSentTypeBll().DeleteClauseSentType(clauseSentTypeId); }
        public bool DeleteClauseSentWord(int clauseSentWordId) { return new ClauseSentWordBll().DeleteClauseSentWord(clauseSentWordId); }
        public bool DeleteExamQuestion(int examQuestionId) { return new ExamQuestionBll().DeleteExamQuestion(examQuestionId); }
        /// <summary>Deletes every listed section of an exam question; true when each one went.</summary>
        public bool DeleteExamQuestionSectionByList(int[] examQuestionSectionId)
        {
            ExamQuestionSectionBll bll = new ExamQuestionSectionBll();
            // Select only queues the deletes, and ToArray runs all of them before All reads the
            // flags. Without it, All would stop at the first false and skip the later ids. An
            // empty id array deletes nothing and answers true. For ids 4, 7 and 9 where 7 fails, 4
            // and 9 are still deleted and the answer is false.
            return examQuestionSectionId.Select(id => bll.DeleteExamQuestionSection(id)).ToArray().All(ok => ok);
        }
        public bool DeleteExends(int exendsId) { return new ExendsBll().DeleteExends(exendsId); }
        public bool DeleteProverbType(int proverbTypeId) { return new ProverbTypeBll().DeleteProverbType(proverbTypeId); }
        public bool DeleteSentPatternCategory(int sentPatternCategoryId) { return new SentPatternCategoryBll().DeleteSentPatternCategory(sentPatternCategoryId); }
        public bool DeleteTopicWordType(int topicWordTypeId) { return new TopicWordTypeBll().DeleteTopicWordType(topicWordTypeId); }
        public bool DeleteWordConjunction(int wordConjunctionId) { return new WordConjunctionBll().DeleteWordConjunction(wordConjunctionId); }
        public bool DeleteWordConjunctionType(int wordConjunctionTypeId) { return new WordConjunctionTypeBll().DeleteWordConjunctionType(wordConjunctionTypeId); }
        public bool DeleteWordDict(int wordDictId) { return new WordDictBll().DeleteWordDict(wordDictId); }
        public bool DeleteWordGroupType(int wordGroupTypeId) { return new WordGroupTypeBll().DeleteWordGroupType(wordGroupTypeId); }
        public bool DeleteWordMeaning(int wordMeaningId) { return new WordMeaningBll().DeleteWordMeaning(wordMeaningId); }
        public bool DeleteWriteFormat(int writeFormatId) { return new WriteFormatBll().DeleteWriteFormat(writeFormatId); }
        public bool DeleteWriteKnowledge(int writeKnowledgeId) { return new WriteKnowledgeBll().DeleteWriteKnowledge(writeKnowledgeId); }
        public bool DeleteWriteModel(int writeModelId) { return new WriteModelBll().DeleteWriteModel(writeModelId); }
        public bool DeleteWriteSkill(int writeSkillId) { return new WriteSkillBll().DeleteWriteSkill(writeSkillId); }
        public bool DelPatternSent(int sentPatternSentID) { return new PatternSentBll().DeletePatternSent(sentPatternSentID); }
        public bool DelProverb(int proverbId) { return new ProverbBll().DeleteProverb(proverbId); }
        public bool DelSentPattern(int sentPatternId) { return new SentPatternBll().DeleteSentPattern(sentPatternId); }
        public bool DelTopicWord(int topicWordId) { return new TopicWordBll().DeleteTopicWord(topicWordId); }
        public bool DelWordGroup(int wordGroupId) { return new WordGroupBll().DeleteWordGroup(wordGroupId); }
        /// <summary>
        /// The GetAll calls return every row their business object yields, with no filter or
        /// paging.
        /// </summary>
        public ClauseExample[] GetAllClauseExample() { return new ClauseExampleBll().GetAllClauseExample().ToArray(); }
        public ClauseSentType[] GetAllClauseSentType() { return new ClauseSentTypeBll().GetAllClauseSentType().ToArray(); }
        public ClauseSentWord[] GetAllClauseSentWord() { return new ClauseSentWordBll().GetAllClauseSentWord().ToArray(); }
        public Essay[] GetAllEssay() { return new EssayBll().GetAllEssay().ToArray(); }
        public ExamQuestion[] GetAllExamQuestion() { return new ExamQuestionBll().GetAllExamQuestion().ToArray(); }
        /// <summary>
        /// ToArray loads the extended words before each is mapped, so the type name is read from
        /// loaded rows.
        /// </summary>
        public ExendsEntity[] GetAllExendsByLevelId(int wordDicId, int categoryId) { return new ExendsBll().GetAllExendsByLevelId(wordDicId, categoryId).ToArray().Select(ToExendsEntity).ToArray(); }
        public PatternSent[] GetAllPatternSent() { return new PatternSentBll().GetAllPatternSent().ToArray(); }
        public Proverb[] GetAllProverb() { return new ProverbBll().GetAllProverb().ToArray(); }
        public ProverbType[] GetAllProverbType() { return new ProverbTypeBll().GetAllProverbType().ToArray(); }
        /// <summary>
        /// Keyword search over proverb types; GetAllWordconjunctionTypeByWord below does the same
        /// for conjunction types.
        /// </summary>
        public ProverbType[] GetAllProverbTypeByWord(string keyWord) { return new ProverbTypeBll().GetAllProverbTypeByWord(keyWord).ToArray(); }
        /// <summary>
        /// Provinces, and word types below, are read straight from data-access objects, with no
        /// business class in between.
        /// </summary>
        public Province[] GetAllProvince() { return new ExamQuestionDao().GetAllProvince().ToArray(); }
        public SentPattern[] GetAllSentPattern() { return new SentPatternBll().GetAllSentPattern().ToArray(); }
        public Theme[] GetAllThemeByEssay() { return new ThemeBll().GetAllThemeByEssay().ToArray(); }
        public Theme[] GetAllThemeByWriteModel() { return new ThemeBll().GetAllThemeByWriteModel().ToArray(); }
        public WordConjunctionType[] GetAllWordConjunctionType() { return new WordConjunctionTypeBll().GetAllWordConjunctionType().ToArray(); }
        public WordConjunctionType[] GetAllWordconjunctionTypeByWord(string keyWord) { return new WordConjunctionTypeBll().GetAllWordconjunctionTypeByWord(keyWord).ToArray(); }
        public WordDict[] GetAllWordDict() { return new WordDictBll().GetAllWordDict().ToArray(); }
        public WordMeaning[] GetAllWordMeaningByDictId(int dictid) { return new WordMeaningBll().GetAllWordMeaningByDictId(dictid).ToArray(); }
        public WordTypes[] GetAllWordTypes() { return new WordTypesDao().GetAllWordTypes().ToArray(); }
        public WriteFormat[] GetAllWriteFormat() { return new WriteFormatBll().GetAllWriteFormat().ToArray(); }
        public WriteKnowledge[] GetAllWriteKnowledge() { return new WriteKnowledgeBll().GetAllWriteKnowledge().ToArray(); }
        public WriteModel[] GetAllWriteModel() { return new WriteModelBll().GetAllWriteModel().ToArray(); }
        public WriteSkill[] GetAllWriteSkill() { return new WriteSkillBll().GetAllWriteSkill().ToArray(); }
        public string GetArticleTypeNameById(int articleTypeID)
        {
            // Null when no article type has the id; otherwise only its name is returned.
            ArticleType type = new ArticleTypeBll().GetArticleTypeById(articleTypeID);
            return type == null ? null : type.ArticleTypeName;
        }
        /// <summary>
        /// The paged manage searches take their criteria from the filter's fields and let ListPage
        /// page the full result.
        /// </summary>
        public ClauseSentType[] getClauseSentTypeByPage(out PageInfo page2, ClauseSentTypeFilter filter, PageInfo page) { return ListPage(new ClauseSentTypeBll().GetClauseSentTypeByWord(filter.WordKey), page, out page2); }
        /// <summary>
        /// The same keyword search as getClauseSentTypeByPage, returned whole instead of paged.
        /// </summary>
        public ClauseSentType[] GetClauseSentTypeByWord(string wordKey) { return new ClauseSentTypeBll().GetClauseSentTypeByWord(wordKey).ToArray(); }
        /// <summary>
        /// WordKey and CmbLevel together narrow the clause words, as
        /// GetClauseSentWordByWordAndLevel does unpaged.
        /// </summary>
        public ClauseSentWord[] getClauseSentWordByPage(out PageInfo pageinfo, ClauseSentWordFilter filter, PageInfo page) { return ListPage(new ClauseSentWordBll().GetClauseSentWordByWordAndLevel(filter.WordKey, filter.CmbLevel), page, out pageinfo); }
        public ClauseSentWord[] GetClauseSentWordByWord(string wordKey) { return new ClauseSentWordBll().GetClauseSentWordByWord(wordKey).ToArray(); }
        public ClauseSentWord[] GetClauseSentWordByWordAndLevel(string keyWord, int wordLevelId) { return new ClauseSentWordBll().GetClauseSentWordByWordAndLevel(keyWord, wordLevelId).ToArray(); }
        public Essay GetEssayByEssayId(int essayId) { return new EssayBll().GetEssayById(essayId); }
        /// <summary>
        /// Searches essays by the two title strings.
        /// </summary>
        public Essay[] GetEssayByStringCondition(string eTitle, string cTitle) { return new EssayBll().GetEssayByStringCondition(eTitle, cTitle).ToArray(); }
        public EssayEntity[] getEssayEntityByPageManage(out PageInfo myPage, EssayFilter filter, PageInfo page)
        {
            // Searches by English title, Chinese title and theme, then copies each essay on the
            // page field by field into an EssayEntity.
            return ListPage(new EssayBll().GetEssayByStringConditionManage(filter.ETitle, filter.CTitle, filter.ThemeId), page, out myPage).Select(e => new EssayEntity
            {
                EssayId = e.EssayID, ArticleTypeId = e.ArticleTypeID, ThemeId = e.ThemeId, RecTime = e.RecTime, EssayEngTitle = e.EssayEngTitle, EssayEngContent = e.EssayEngContent,
                EssayChnTitle = e.EssayChnTitle, EssayChnContent = e.EssayChnContent, EssayDesc = e.EssayDesc, Mem = e.Mem
            }).ToArray();
        }
        public ExamQuestion[] GetExamQuestionByFilter(string filter, int articletypeid) { return new ExamQuestionDao().GetExamQuestionByFilter(filter, articletypeid).ToArray(); }
        public ExamQuestion GetExamQuestionById(out ArticleType aticleType, int examQuestionId)
        {
            ExamQuestion question = new ExamQuestionBll().GetExamQuestionById(examQuestionId);
            // aticleType is null when the question is missing or has no ArticleTypeID; otherwise a
            // second lookup fetches the type by id. For example, a question with ArticleTypeID 3
            // comes back with type 3 beside it, and one with no type comes back with null.
            aticleType = question == null || question.ArticleTypeID == null ? null : new ArticleTypeBll().GetArticleTypeById(question.ArticleTypeID.Value);
            return question;
        }
        /// <summary>A page of exam questions for the manage grid, each with its type's name and its section ids.</summary>
        public ExamQuestionEntity[] getExamQuestionEntityByPage(out PageInfo get_page, string filter, int articletypeid, PageInfo page)
        {
            // Each row also gets its type and category names (null when the link is absent), a
            // CategoryID of 0 in place of null, and the ids of its sections gathered from
            // ExamQuestionSection.
            return ListPage(new ExamQuestionDao().GetExamQuestionByFilter(filter, articletypeid), page, out get_page).Select(q => new ExamQuestionEntity
            {
                ExamQuestionID = q.ExamQuestionID, ArticleTypeID = q.ArticleTypeID, ExamWordNum = q.ExamWordNum, ExamTitle = q.ExamTitle, ExamDesc = q.ExamDesc,
                CategoryID = q.CategoryID ?? 0, ArticleTypeName = q.ArticleType == null ? null : q.ArticleType.ArticleTypeName,
                CategoryName = q.Category == null ? null : q.Category.CategoryName,
                SectionId = q.ExamQuestionSection.Select(s => s.SectionId).ToList()
            }).ToArray();
        }
        /// <summary>
        /// The extended words of one dictionary entry, loaded before each becomes an ExendsEntity
        /// with its type's name.
        /// </summary>
        public ExendsEntity[] GetExends(int wordDicId) { return new ExendsBll().GetExendsByWordDicId(wordDicId).ToArray().Select(ToExendsEntity).ToArray(); }
        /// <summary>
        /// All sentences of one pattern, chosen by the pattern's id.
        /// </summary>
        public PatternSent[] GetPatternSent(int sentPatternID) { return new PatternSentBll().GetPatternSentBySpId(sentPatternID).ToArray(); }
        public PatternSent GetPatternSentById(int sentPatternSentID) { return new PatternSentBll().GetPatternSentById(sentPatternSentID); }
        public PatternSent[] GetPatternSentByStringCondition(string modelContent, string modelMeaning) { return new PatternSentBll().GetPatternSentByStringCondition(modelContent, modelMeaning).ToArray(); }
        /// <summary>
        /// The paged proverb search adds the level to content and meaning by calling the
        /// three-argument search.
        /// </summary>
        public Proverb[] GetProverbByPage(out PageInfo p, ProverbFilter filter, PageInfo page) { return ListPage(new ProverbBll().GetProverbByStringCondition1(filter.content, filter.meaning, filter.cmbLevel), page, out p); }
        public Proverb[] GetProverbByStringCondition(string modelContent, string modelMeaning) { return new ProverbBll().GetProverbByStringCondition(modelContent, modelMeaning).ToArray(); }
        public Proverb[] GetProverbByStringCondition1(string modelContent, string modelMeaning, int cmbLevel) { return new ProverbBll().GetProverbByStringCondition1(modelContent, modelMeaning, cmbLevel).ToArray(); }
        public SentPattern[] GetSentPatternByStringCondition(string modelContent, string modelMeaning) { return new SentPatternBll().GetSentPatternByStringCondition(modelContent, modelMeaning).ToArray(); }
        public SentPatternEntity[] GetSentPatternByStringConditionEx(string modelContent, string modelMeaning)
        {
            // ToArray loads the patterns first. The copy keeps only the id, category, content and
            // meaning.
            return new SentPatternBll().GetSentPatternByStringCondition(modelContent, modelMeaning).ToArray().Select(s => new SentPatternEntity
            {
                SentPatternID = s.SentPatternID, SentPatternCategoryID = s.SentPatternCategoryID, SentPatternContent = s.SentPatternContent, Meaning = s.Meaning
            }).ToArray();
        }
        public SentPatternCategory[] GetSentPatternCategory() { return new SentPatternCategoryBll().GetAllSentPatternCategory().ToArray(); }
        public Theme GetThemeById(int themeId) { return new ThemeBll().GetThemeById(themeId); }
        public TopicWord GetTopicWordById(int topicWordId) { return new TopicWordBll().GetTopicWordById(topicWordId); }
        public TopicWordEntity[] GetTopicWordByStringConditionEx(out PageInfo pageInfoPara, TopicWordFilter filter, PageInfo pageInfo)
        {
            // The topic word's Commen goes out as Comment, and a null NowDate as
            // DateTime.MinValue.
            return ListPage(new TopicWordBll().GetTopicWordByStringCondition(filter), pageInfo, out pageInfoPara).Select(t => new TopicWordEntity
            {
                TopicWordId = t.TopicWordId, TopicWordTypeId = t.TopicWordTypeId, TopicWordContent = t.TopicWordContent, TopicWordMeaning = t.TopicWordMeaning,
                Comment = t.Commen, NowDate = t.NowDate ?? default(DateTime)
            }).ToArray();
        }
        public TopicWordType[] GetTopicWordType() { return new TopicWordTypeBll().GetAllTopicWordType().ToArray(); }
        public TopicWordType GetTopicWordTypeById(int topicWordTypeId) { return new TopicWordTypeBll().GetTopicWordTypeById(topicWordTypeId); }
        public WordDict[] GetVocabularyByWordAndLevel(string keyWord, int wordLevelId) { return new WordDictBll().GetVocabularyByWordAndLevel(keyWord, wordLevelId).ToArray(); }
        /// <summary>
        /// Uses the same keyword-and-level search as GetVocabularyByWordAndLevel, with both
        /// criteria read from the filter.
        /// </summary>
        public WordDict[] getVocabularyManageByPage(out PageInfo pageInfo, WordDictFilter filter, PageInfo page) { return ListPage(new WordDictBll().GetVocabularyByWordAndLevel(filter.WordKey, filter.CmbLevel), page, out pageInfo); }
        public WordConjunction[] getWordConjunctionByPage(out PageInfo info, WordConjunctionFilter filter, PageInfo page) { return ListPage(new WordConjunctionBll().GetWordConjunctionByWordAndLevel(filter.WordKey, filter.CmbLevel), page, out info); }
        public WordConjunction[] GetWordConjunctionByWord(string wordKey) { return new WordConjunctionBll().GetWordConjunctionByWord(wordKey).ToArray(); }
        public WordConjunction[] GetWordConjunctionByWordAndLevel(string keyWord, int wordLevelId) { return new WordConjunctionBll().GetWordConjunctionByWordAndLevel(keyWord, wordLevelId).ToArray(); }
        public WordDict[] GetWordDict(string wordKey) { return new WordDictBll().GetWordDictByWord(wordKey).ToArray(); }
        public WordGroup GetWordGroupById(int wordGroupId) { return new WordGroupBll().GetWordGroupById(wordGroupId); }
        public WordGroupEntity[] GetWordGroupByStringConditionEx(out PageInfo page1, WordGroupFilter tmpWordFilter, PageInfo page)
        {
            // Copies only the id, type, content and meaning of each word group on the page.
            return ListPage(new WordGroupBll().GetWordGroupByStringCondition(tmpWordFilter), page, out page1).Select(w => new WordGroupEntity
            {
                WordGroupId = w.WordGroupId, WordGroupTypeId = w.WordGroupTypeId, WordGroupContent = w.WordGroupContent, WordGroupMeaning = w.WordGroupMeaning
            }).ToArray();
        }
        public WordGroupType[] GetWordGroupType() { return new WordGroupTypeBll().GetAllWordGroupType().ToArray(); }
        public WordGroupType GetWordGroupTypeById(int wordGroupTypeId) { return new WordGroupTypeBll().GetWordGroupTypeById(wordGroupTypeId); }
        public WriteFormat[] GetWriteFormatByStringCondition(string content, string desc) { return new WriteFormatBll().GetWriteFormatByStringCondition(content, desc).ToArray(); }
        public WriteFormatEntity[] getWriteFormatEntityByPage(out PageInfo pPage, WriteFormatFilter filter, PageInfo page)
        {
            // Searches by content and description, then copies each format on the page into a
            // WriteFormatEntity.
            return ListPage(new WriteFormatBll().GetWriteFormatByStringCondition(filter.content, filter.desc), page, out pPage).Select(f => new WriteFormatEntity
            {
                WriteFormatId = f.WriteFormatID, ArticleTypeId = f.ArticleTypeID, CategoryId = f.CategoryID, WriteFormatContent = f.WriteFormatContent, WriteFormatDesc = f.WriteFormatDesc
            }).ToArray();
        }
        public WriteKnowledge[] getWriteKnowledgeByPage(out PageInfo page1, WriteKnowledgeFilter filter, PageInfo page) { return ListPage(new WriteKnowledgeBll().GetWriteKnowledgeByStringCondition(filter.title, filter.content), page, out page1); }
        public WriteModel[] GetWriteModelByCategoryID(int themeId) { return new WriteModelBll().GetAllWriteModelByCategoryID(themeId).ToArray(); }
        /// <summary>
        /// Theme, content and meaning from the filter all go to one search.
        /// </summary>
        public WriteModel[] getWriteModelByPageOrCategoryID(out PageInfo pageInfo, WriteModelFilter filter, PageInfo page) { return ListPage(new WriteModelBll().GetWriteModelByConditionOrCategoryID(filter.themeId, filter.content, filter.meaning), page, out pageInfo); }
        public WriteModel[] GetWriteModelByStringCondition(string modelContent, string modelMeaning) { return new WriteModelBll().GetWriteModelByStringCondition(modelContent, modelMeaning).ToArray(); }
        /// <summary>
        /// Searches skills by title and content, then pages the full result.
        /// </summary>
        public WriteSkill[] getWriteSkillByPage(out PageInfo p, WriteSkillFilter filter, PageInfo page) { return ListPage(new WriteSkillBll().GetWriteSkillByStringCondition(filter.Title, filter.content), page, out p); }
        public bool InsertClauseSentType(ClauseSentType clauseSentType) { return new ClauseSentTypeBll().InsertClauseSentType(clauseSentType); }
        public bool InsertExends(Exends exends) { return new ExendsBll().InsertExends(exends); }
        public bool InsertProverbType(ProverbType proverbType) { return new ProverbTypeBll().InsertProverbType(proverbType); }
        public bool InsertSentPatternCategory(SentPatternCategory sentPatternCategory) { return new SentPatternCategoryBll().InsertSentPatternCategory(sentPatternCategory); }
        public bool InsertTopicWordType(TopicWordType topicWordType) { return new TopicWordTypeBll().InsertTopicWordType(topicWordType); }
        public bool InsertWordConjunctionType(WordConjunctionType wordConjunctionType) { return new WordConjunctionTypeBll().InsertWordConjunctionType(wordConjunctionType); }
        /// <summary>
        /// Passes on the int that InsertWordDict answers.
        /// </summary>
        public int InsertWordDict(WordDict wordDict) { return new WordDictBll().InsertWordDict(wordDict); }
        public bool InsertWordGroupType(WordGroupType wordGroupType) { return new WordGroupTypeBll().InsertWordGroupType(wordGroupType); }
        public bool InsertWriteModel(WriteModel writeModel) { return new WriteModelBll().InsertWriteModel(writeModel); }
        public bool UpdateClauseExample(ClauseExample clauseExample) { return new ClauseExampleBll().UpdateClauseExample(clauseExample); }
        public bool UpdateClauseSentType(ClauseSentType clauseSentType) { return new ClauseSentTypeBll().UpdateClauseSentType(clauseSentType); }
        public bool UpdateEssay(Essay essay) { return new EssayBll().UpdateEssay(essay); }
        public bool UpdateExamQuestion(ExamQuestion examQuestion) { return new ExamQuestionBll().UpdateExamQuestion(examQuestion); }
        /// <summary>The window edits the grid's ExendsEntity row; the business class saves an Exends.</summary>
        public bool UpdateExends(ExendsEntity pExends)
        {
            // Field names differ between the two shapes: ExendsId goes to ExendId, ExendsSrc to
            // ExendSrc, ExendsMeaning to ExendMeaning and Comment to Mem. WordTypeName, which
            // ToExendsEntity adds for display, is not carried back.
            return new ExendsBll().UpdateExends(new Exends
            {
                ExendId = pExends.ExendsId, WordTypeId = pExends.WordTypeId, ExendSrc = pExends.ExendsSrc, ExendMeaning = pExends.ExendsMeaning, Mem = pExends.Comment, WordDicId = pExends.wordDicId
            });
        }
        public bool UpdatePatternSent(PatternSent patternSent) { return new PatternSentBll().UpdatePatternSent(patternSent); }
        public bool UpdateProverb(Proverb proverb) { return new ProverbBll().UpdateProverb(proverb); }
        public bool UpdateProverbType(ProverbType proverbType) { return new ProverbTypeBll().UpdateProverbType(proverbType); }
        public bool UpdateSentPatternCategory(SentPatternCategory sentPatternCategory) { return new SentPatternCategoryBll().UpdateSentPatternCategory(sentPatternCategory); }
        public bool UpdateTopicWord(TopicWord topicWord) { return new TopicWordBll().UpdateTopicWord(topicWord); }
        public bool UpdateTopicWordType(TopicWordType topicWordType) { return new TopicWordTypeBll().UpdateTopicWordType(topicWordType); }
        public bool UpdateWordConjunction(WordConjunction wordConjunction) { return new WordConjunctionBll().UpdateWordConjunction(wordConjunction); }
        public bool UpdateWordDict(WordDict wordDict) { return new WordDictBll().UpdateWordDict(wordDict); }
        public bool UpdateWordGroup(WordGroup wordGroup) { return new WordGroupBll().UpdateWordGroup(wordGroup); }
        public bool UpdateWordGroupType(WordGroupType wordGroupType) { return new WordGroupTypeBll().UpdateWordGroupType(wordGroupType); }
        public bool UpdateWriteFormat(WriteFormat writeFormat) { return new WriteFormatBll().UpdateWriteFormat(writeFormat); }
        public bool UpdateWriteKnowledge(WriteKnowledge writeKnowledge) { return new WriteKnowledgeBll().UpdateWriteKnowledge(writeKnowledge); }
        public bool UpdateWriteModel(WriteModel writeModel) { return new WriteModelBll().UpdateWriteModel(writeModel); }
        public bool UpdateWriteSkill(WriteSkill writeSkill) { return new WriteSkillBll().UpdateWriteSkill(writeSkill); }

        /// <summary>
        /// One page of a list as the manage windows ask for it: pages count from 0, and a page asked for
        /// before the first or past the last is brought back to it; the PageInfo handed back tells the
        /// window which page it got, how many rows and pages there are.
        /// </summary>
        private static T[] ListPage<T>(IEnumerable<T> rows, PageInfo page, out PageInfo info)
        {
            // ToList loads every matching row into memory, and AsQueryable wraps that list so
            // Page, which takes a query, can cut the page from it. The search itself is never
            // limited to one page, so each call costs the full result.
            return Page(rows.ToList().AsQueryable(), page, out info);
        }

        /// <summary>An extended word as the vocabulary window's grid shows it, with its word type's name.</summary>
        private static ExendsEntity ToExendsEntity(Exends e)
        {
            // The reverse of the mapping in UpdateExends. WordTypeName is null when the word has
            // no linked word type.
            return new ExendsEntity
            {
                ExendsId = e.ExendId, WordTypeId = e.WordTypeId, ExendsSrc = e.ExendSrc, ExendsMeaning = e.ExendMeaning, Comment = e.Mem, wordDicId = e.WordDicId,
                WordTypeName = e.WordTypes == null ? null : e.WordTypes.WordTypeName
            };
        }
    }
}
