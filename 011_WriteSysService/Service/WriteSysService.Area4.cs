using System;
using System.IO;
using System.ServiceModel;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 4: teaching resources (J35-J47).
    public partial class WriteSysService
    {
        public bool AddClauseExample(ClauseExample clauseExample) { throw new NotImplementedException(); }
        public bool AddClauseSentWord(ClauseSentWord clauseSentWord) { throw new NotImplementedException(); }
        public bool AddEssay(Essay essay) { throw new NotImplementedException(); }
        public bool AddExamQuestion(ExamQuestion examQuestion) { throw new NotImplementedException(); }
        public int AddExamQuestionEx(ExamQuestion examQuestion) { throw new NotImplementedException(); }
        public bool AddPatternSent(PatternSent patternSent) { throw new NotImplementedException(); }
        public bool AddProverb(Proverb proverb) { throw new NotImplementedException(); }
        public bool AddSentPattern(SentPattern sentPattern) { throw new NotImplementedException(); }
        public bool AddTopicWord(TopicWord topicWord) { throw new NotImplementedException(); }
        public bool AddWordConjunction(WordConjunction wordConjunction) { throw new NotImplementedException(); }
        public int AddWordGroup(WordGroup wordGroup) { throw new NotImplementedException(); }
        public bool AddWordMeaning(WordMeaning wordMeaning) { throw new NotImplementedException(); }
        public bool AddWriteFormat(WriteFormat writeFormat) { throw new NotImplementedException(); }
        public bool AddWriteKnowledge(WriteKnowledge writeKnowledge) { throw new NotImplementedException(); }
        public bool AddWriteSkill(WriteSkill writeSkill) { throw new NotImplementedException(); }
        public bool DelEssay(int essayId) { throw new NotImplementedException(); }
        public bool DeleteClauseExample(int clauseExampleId) { throw new NotImplementedException(); }
        public bool DeleteClauseSentType(int clauseSentTypeId) { throw new NotImplementedException(); }
        public bool DeleteClauseSentWord(int clauseSentWordId) { throw new NotImplementedException(); }
        public bool DeleteExamQuestion(int examQuestionId) { throw new NotImplementedException(); }
        public bool DeleteExamQuestionSectionByList(int[] examQuestionSectionId) { throw new NotImplementedException(); }
        public bool DeleteExends(int exendsId) { throw new NotImplementedException(); }
        public bool DeleteProverbType(int proverbTypeId) { throw new NotImplementedException(); }
        public bool DeleteSentPatternCategory(int sentPatternCategoryId) { throw new NotImplementedException(); }
        public bool DeleteTopicWordType(int topicWordTypeId) { throw new NotImplementedException(); }
        public bool DeleteWordConjunction(int wordConjunctionId) { throw new NotImplementedException(); }
        public bool DeleteWordConjunctionType(int wordConjunctionTypeId) { throw new NotImplementedException(); }
        public bool DeleteWordDict(int wordDictId) { throw new NotImplementedException(); }
        public bool DeleteWordGroupType(int wordGroupTypeId) { throw new NotImplementedException(); }
        public bool DeleteWordMeaning(int wordMeaningId) { throw new NotImplementedException(); }
        public bool DeleteWriteFormat(int writeFormatId) { throw new NotImplementedException(); }
        public bool DeleteWriteKnowledge(int writeKnowledgeId) { throw new NotImplementedException(); }
        public bool DeleteWriteModel(int writeModelId) { throw new NotImplementedException(); }
        public bool DeleteWriteSkill(int writeSkillId) { throw new NotImplementedException(); }
        public bool DelPatternSent(int sentPatternSentID) { throw new NotImplementedException(); }
        public bool DelProverb(int proverbId) { throw new NotImplementedException(); }
        public bool DelSentPattern(int sentPatternId) { throw new NotImplementedException(); }
        public bool DelTopicWord(int topicWordId) { throw new NotImplementedException(); }
        public bool DelWordGroup(int wordGroupId) { throw new NotImplementedException(); }
        public ClauseExample[] GetAllClauseExample() { throw new NotImplementedException(); }
        public ClauseSentType[] GetAllClauseSentType() { throw new NotImplementedException(); }
        public ClauseSentWord[] GetAllClauseSentWord() { throw new NotImplementedException(); }
        public Essay[] GetAllEssay() { throw new NotImplementedException(); }
        public ExamQuestion[] GetAllExamQuestion() { throw new NotImplementedException(); }
        public ExendsEntity[] GetAllExendsByLevelId(int wordDicId, int categoryId) { throw new NotImplementedException(); }
        public PatternSent[] GetAllPatternSent() { throw new NotImplementedException(); }
        public Proverb[] GetAllProverb() { throw new NotImplementedException(); }
        public ProverbType[] GetAllProverbType() { throw new NotImplementedException(); }
        public ProverbType[] GetAllProverbTypeByWord(string keyWord) { throw new NotImplementedException(); }
        public Province[] GetAllProvince() { throw new NotImplementedException(); }
        public SentPattern[] GetAllSentPattern() { throw new NotImplementedException(); }
        public Theme[] GetAllThemeByEssay() { throw new NotImplementedException(); }
        public Theme[] GetAllThemeByWriteModel() { throw new NotImplementedException(); }
        public WordConjunctionType[] GetAllWordConjunctionType() { throw new NotImplementedException(); }
        public WordConjunctionType[] GetAllWordconjunctionTypeByWord(string keyWord) { throw new NotImplementedException(); }
        public WordDict[] GetAllWordDict() { throw new NotImplementedException(); }
        public WordMeaning[] GetAllWordMeaningByDictId(int dictid) { throw new NotImplementedException(); }
        public WordTypes[] GetAllWordTypes() { throw new NotImplementedException(); }
        public WriteFormat[] GetAllWriteFormat() { throw new NotImplementedException(); }
        public WriteKnowledge[] GetAllWriteKnowledge() { throw new NotImplementedException(); }
        public WriteModel[] GetAllWriteModel() { throw new NotImplementedException(); }
        public WriteSkill[] GetAllWriteSkill() { throw new NotImplementedException(); }
        public string GetArticleTypeNameById(int articleTypeID) { throw new NotImplementedException(); }
        public ClauseSentType[] getClauseSentTypeByPage(out PageInfo page2, ClauseSentTypeFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public ClauseSentType[] GetClauseSentTypeByWord(string wordKey) { throw new NotImplementedException(); }
        public ClauseSentWord[] getClauseSentWordByPage(out PageInfo pageinfo, ClauseSentWordFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public ClauseSentWord[] GetClauseSentWordByWord(string wordKey) { throw new NotImplementedException(); }
        public ClauseSentWord[] GetClauseSentWordByWordAndLevel(string keyWord, int wordLevelId) { throw new NotImplementedException(); }
        public Essay GetEssayByEssayId(int essayId) { throw new NotImplementedException(); }
        public Essay[] GetEssayByStringCondition(string eTitle, string cTitle) { throw new NotImplementedException(); }
        public EssayEntity[] getEssayEntityByPageManage(out PageInfo myPage, EssayFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public ExamQuestion[] GetExamQuestionByFilter(string filter, int articletypeid) { throw new NotImplementedException(); }
        public ExamQuestion GetExamQuestionById(out ArticleType aticleType, int examQuestionId) { throw new NotImplementedException(); }
        public ExamQuestionEntity[] getExamQuestionEntityByPage(out PageInfo get_page, string filter, int articletypeid, PageInfo page) { throw new NotImplementedException(); }
        public ExendsEntity[] GetExends(int wordDicId) { throw new NotImplementedException(); }
        public PatternSent[] GetPatternSent(int sentPatternID) { throw new NotImplementedException(); }
        public PatternSent GetPatternSentById(int sentPatternSentID) { throw new NotImplementedException(); }
        public PatternSent[] GetPatternSentByStringCondition(string modelContent, string modelMeaning) { throw new NotImplementedException(); }
        public Proverb[] GetProverbByPage(out PageInfo p, ProverbFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public Proverb[] GetProverbByStringCondition(string modelContent, string modelMeaning) { throw new NotImplementedException(); }
        public Proverb[] GetProverbByStringCondition1(string modelContent, string modelMeaning, int cmbLevel) { throw new NotImplementedException(); }
        public SentPattern[] GetSentPatternByStringCondition(string modelContent, string modelMeaning) { throw new NotImplementedException(); }
        public SentPatternEntity[] GetSentPatternByStringConditionEx(string modelContent, string modelMeaning) { throw new NotImplementedException(); }
        public SentPatternCategory[] GetSentPatternCategory() { throw new NotImplementedException(); }
        public Theme GetThemeById(int themeId) { throw new NotImplementedException(); }
        public TopicWord GetTopicWordById(int topicWordId) { throw new NotImplementedException(); }
        public TopicWordEntity[] GetTopicWordByStringConditionEx(out PageInfo pageInfoPara, TopicWordFilter filter, PageInfo pageInfo) { throw new NotImplementedException(); }
        public TopicWordType[] GetTopicWordType() { throw new NotImplementedException(); }
        public TopicWordType GetTopicWordTypeById(int topicWordTypeId) { throw new NotImplementedException(); }
        public WordDict[] GetVocabularyByWordAndLevel(string keyWord, int wordLevelId) { throw new NotImplementedException(); }
        public WordDict[] getVocabularyManageByPage(out PageInfo pageInfo, WordDictFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public WordConjunction[] getWordConjunctionByPage(out PageInfo info, WordConjunctionFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public WordConjunction[] GetWordConjunctionByWord(string wordKey) { throw new NotImplementedException(); }
        public WordConjunction[] GetWordConjunctionByWordAndLevel(string keyWord, int wordLevelId) { throw new NotImplementedException(); }
        public WordDict[] GetWordDict(string wordKey) { throw new NotImplementedException(); }
        public WordGroup GetWordGroupById(int wordGroupId) { throw new NotImplementedException(); }
        public WordGroupEntity[] GetWordGroupByStringConditionEx(out PageInfo page1, WordGroupFilter tmpWordFilter, PageInfo page) { throw new NotImplementedException(); }
        public WordGroupType[] GetWordGroupType() { throw new NotImplementedException(); }
        public WordGroupType GetWordGroupTypeById(int wordGroupTypeId) { throw new NotImplementedException(); }
        public WriteFormat[] GetWriteFormatByStringCondition(string content, string desc) { throw new NotImplementedException(); }
        public WriteFormatEntity[] getWriteFormatEntityByPage(out PageInfo pPage, WriteFormatFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public WriteKnowledge[] getWriteKnowledgeByPage(out PageInfo page1, WriteKnowledgeFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public WriteModel[] GetWriteModelByCategoryID(int themeId) { throw new NotImplementedException(); }
        public WriteModel[] getWriteModelByPageOrCategoryID(out PageInfo pageInfo, WriteModelFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public WriteModel[] GetWriteModelByStringCondition(string modelContent, string modelMeaning) { throw new NotImplementedException(); }
        public WriteSkill[] getWriteSkillByPage(out PageInfo p, WriteSkillFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public bool InsertClauseSentType(ClauseSentType clauseSentType) { throw new NotImplementedException(); }
        public bool InsertExends(Exends exends) { throw new NotImplementedException(); }
        public bool InsertProverbType(ProverbType proverbType) { throw new NotImplementedException(); }
        public bool InsertSentPatternCategory(SentPatternCategory sentPatternCategory) { throw new NotImplementedException(); }
        public bool InsertTopicWordType(TopicWordType topicWordType) { throw new NotImplementedException(); }
        public bool InsertWordConjunctionType(WordConjunctionType wordConjunctionType) { throw new NotImplementedException(); }
        public int InsertWordDict(WordDict wordDict) { throw new NotImplementedException(); }
        public bool InsertWordGroupType(WordGroupType wordGroupType) { throw new NotImplementedException(); }
        public bool InsertWriteModel(WriteModel writeModel) { throw new NotImplementedException(); }
        public bool UpdateClauseExample(ClauseExample clauseExample) { throw new NotImplementedException(); }
        public bool UpdateClauseSentType(ClauseSentType clauseSentType) { throw new NotImplementedException(); }
        public bool UpdateEssay(Essay essay) { throw new NotImplementedException(); }
        public bool UpdateExamQuestion(ExamQuestion examQuestion) { throw new NotImplementedException(); }
        public bool UpdateExends(ExendsEntity pExends) { throw new NotImplementedException(); }
        public bool UpdatePatternSent(PatternSent patternSent) { throw new NotImplementedException(); }
        public bool UpdateProverb(Proverb proverb) { throw new NotImplementedException(); }
        public bool UpdateProverbType(ProverbType proverbType) { throw new NotImplementedException(); }
        public bool UpdateSentPatternCategory(SentPatternCategory sentPatternCategory) { throw new NotImplementedException(); }
        public bool UpdateTopicWord(TopicWord topicWord) { throw new NotImplementedException(); }
        public bool UpdateTopicWordType(TopicWordType topicWordType) { throw new NotImplementedException(); }
        public bool UpdateWordConjunction(WordConjunction wordConjunction) { throw new NotImplementedException(); }
        public bool UpdateWordDict(WordDict wordDict) { throw new NotImplementedException(); }
        public bool UpdateWordGroup(WordGroup wordGroup) { throw new NotImplementedException(); }
        public bool UpdateWordGroupType(WordGroupType wordGroupType) { throw new NotImplementedException(); }
        public bool UpdateWriteFormat(WriteFormat writeFormat) { throw new NotImplementedException(); }
        public bool UpdateWriteKnowledge(WriteKnowledge writeKnowledge) { throw new NotImplementedException(); }
        public bool UpdateWriteModel(WriteModel writeModel) { throw new NotImplementedException(); }
        public bool UpdateWriteSkill(WriteSkill writeSkill) { throw new NotImplementedException(); }
    }
}
