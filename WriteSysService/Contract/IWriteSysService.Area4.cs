using System.ServiceModel;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 4: teaching resources (J35-J47). 134 operations; the comment gives the jobs that call each one.
    public partial interface IWriteSysService
    {
        [OperationContract] bool AddClauseExample(ClauseExample clauseExample); // J38
        [OperationContract] bool AddClauseSentWord(ClauseSentWord clauseSentWord); // J38
        [OperationContract] bool AddEssay(Essay essay); // J43
        [OperationContract] bool AddExamQuestion(ExamQuestion examQuestion); // J44
        [OperationContract] int AddExamQuestionEx(ExamQuestion examQuestion); // J44
        [OperationContract] bool AddPatternSent(PatternSent patternSent); // J40
        [OperationContract] bool AddProverb(Proverb proverb); // J41
        [OperationContract] bool AddSentPattern(SentPattern sentPattern); // J40
        [OperationContract] bool AddTopicWord(TopicWord topicWord); // J37
        [OperationContract] bool AddWordConjunction(WordConjunction wordConjunction); // J39
        [OperationContract] int AddWordGroup(WordGroup wordGroup); // J36
        [OperationContract] bool AddWordMeaning(WordMeaning wordMeaning); // J35
        [OperationContract] bool AddWriteFormat(WriteFormat writeFormat); // J46
        [OperationContract] bool AddWriteKnowledge(WriteKnowledge writeKnowledge); // J47
        [OperationContract] bool AddWriteSkill(WriteSkill writeSkill); // J45
        [OperationContract] bool DelEssay(int essayId); // J43
        [OperationContract] bool DeleteClauseExample(int clauseExampleId); // J38
        [OperationContract] bool DeleteClauseSentType(int clauseSentTypeId); // J38
        [OperationContract] bool DeleteClauseSentWord(int clauseSentWordId); // J38
        [OperationContract] bool DeleteExamQuestion(int examQuestionId); // J44
        [OperationContract] bool DeleteExamQuestionSectionByList(int[] examQuestionSectionId); // J44
        [OperationContract] bool DeleteExends(int exendsId); // J35
        [OperationContract] bool DeleteProverbType(int proverbTypeId); // J41
        [OperationContract] bool DeleteSentPatternCategory(int sentPatternCategoryId); // J40
        [OperationContract] bool DeleteTopicWordType(int topicWordTypeId); // J37
        [OperationContract] bool DeleteWordConjunction(int wordConjunctionId); // J39
        [OperationContract] bool DeleteWordConjunctionType(int wordConjunctionTypeId); // J39
        [OperationContract] bool DeleteWordDict(int wordDictId); // J35
        [OperationContract] bool DeleteWordGroupType(int wordGroupTypeId); // J36
        [OperationContract] bool DeleteWordMeaning(int wordMeaningId); // J35
        [OperationContract] bool DeleteWriteFormat(int writeFormatId); // J46
        [OperationContract] bool DeleteWriteKnowledge(int writeKnowledgeId); // J47
        [OperationContract] bool DeleteWriteModel(int writeModelId); // J42
        [OperationContract] bool DeleteWriteSkill(int writeSkillId); // J45
        [OperationContract] bool DelPatternSent(int sentPatternSentID); // J40
        [OperationContract] bool DelProverb(int proverbId); // J41
        [OperationContract] bool DelSentPattern(int sentPatternId); // J40
        [OperationContract] bool DelTopicWord(int topicWordId); // J37
        [OperationContract] bool DelWordGroup(int wordGroupId); // J36
        [OperationContract] ClauseExample[] GetAllClauseExample(); // J38
        [OperationContract] ClauseSentType[] GetAllClauseSentType(); // J38
        [OperationContract] ClauseSentWord[] GetAllClauseSentWord(); // J38
        [OperationContract] Essay[] GetAllEssay(); // J43
        [OperationContract] ExamQuestion[] GetAllExamQuestion(); // J44
        [OperationContract] ExendsEntity[] GetAllExendsByLevelId(int wordDicId, int categoryId); // J35
        [OperationContract] PatternSent[] GetAllPatternSent(); // J40
        [OperationContract] Proverb[] GetAllProverb(); // J41
        [OperationContract] ProverbType[] GetAllProverbType(); // J41
        [OperationContract] ProverbType[] GetAllProverbTypeByWord(string keyWord); // J41
        [OperationContract] Province[] GetAllProvince(); // J44
        [OperationContract] SentPattern[] GetAllSentPattern(); // J40
        [OperationContract] Theme[] GetAllThemeByEssay(); // J43
        [OperationContract] Theme[] GetAllThemeByWriteModel(); // J42
        [OperationContract] WordConjunctionType[] GetAllWordConjunctionType(); // J39
        [OperationContract] WordConjunctionType[] GetAllWordconjunctionTypeByWord(string keyWord); // J39
        [OperationContract] WordDict[] GetAllWordDict(); // J35
        [OperationContract] WordMeaning[] GetAllWordMeaningByDictId(int dictid); // J35
        [OperationContract] WordTypes[] GetAllWordTypes(); // J35
        [OperationContract] WriteFormat[] GetAllWriteFormat(); // J46
        [OperationContract] WriteKnowledge[] GetAllWriteKnowledge(); // J47
        [OperationContract] WriteModel[] GetAllWriteModel(); // J42
        [OperationContract] WriteSkill[] GetAllWriteSkill(); // J45
        [OperationContract] string GetArticleTypeNameById(int articleTypeID); // J44 J46
        [OperationContract] ClauseSentType[] getClauseSentTypeByPage(out PageInfo page2, ClauseSentTypeFilter filter, PageInfo page); // J38
        [OperationContract] ClauseSentType[] GetClauseSentTypeByWord(string wordKey); // J38
        [OperationContract] ClauseSentWord[] getClauseSentWordByPage(out PageInfo pageinfo, ClauseSentWordFilter filter, PageInfo page); // J38
        [OperationContract] ClauseSentWord[] GetClauseSentWordByWord(string wordKey); // J38
        [OperationContract] ClauseSentWord[] GetClauseSentWordByWordAndLevel(string keyWord, int wordLevelId); // J38
        [OperationContract] Essay GetEssayByEssayId(int essayId); // J43
        [OperationContract] Essay[] GetEssayByStringCondition(string eTitle, string cTitle); // J43
        [OperationContract] EssayEntity[] getEssayEntityByPageManage(out PageInfo myPage, EssayFilter filter, PageInfo page); // J43
        [OperationContract] ExamQuestion[] GetExamQuestionByFilter(string filter, int articletypeid); // J44
        [OperationContract] ExamQuestion GetExamQuestionById(out ArticleType aticleType, int examQuestionId); // J44
        [OperationContract] ExamQuestionEntity[] getExamQuestionEntityByPage(out PageInfo get_page, string filter, int articletypeid, PageInfo page); // J44
        [OperationContract] ExendsEntity[] GetExends(int wordDicId); // J35
        [OperationContract] PatternSent[] GetPatternSent(int sentPatternID); // J40
        [OperationContract] PatternSent GetPatternSentById(int sentPatternSentID); // J40
        [OperationContract] PatternSent[] GetPatternSentByStringCondition(string modelContent, string modelMeaning); // J40
        [OperationContract] Proverb[] GetProverbByPage(out PageInfo p, ProverbFilter filter, PageInfo page); // J41
        [OperationContract] Proverb[] GetProverbByStringCondition(string modelContent, string modelMeaning); // J41
        [OperationContract] Proverb[] GetProverbByStringCondition1(string modelContent, string modelMeaning, int cmbLevel); // J41
        [OperationContract] SentPattern[] GetSentPatternByStringCondition(string modelContent, string modelMeaning); // J36 J37 J40
        [OperationContract] SentPatternEntity[] GetSentPatternByStringConditionEx(string modelContent, string modelMeaning); // J40
        [OperationContract] SentPatternCategory[] GetSentPatternCategory(); // J40
        [OperationContract] Theme GetThemeById(int themeId); // J43
        [OperationContract] TopicWord GetTopicWordById(int topicWordId); // J37
        [OperationContract] TopicWordEntity[] GetTopicWordByStringConditionEx(out PageInfo pageInfoPara, TopicWordFilter filter, PageInfo pageInfo); // J37
        [OperationContract] TopicWordType[] GetTopicWordType(); // J37
        [OperationContract] TopicWordType GetTopicWordTypeById(int topicWordTypeId); // J37
        [OperationContract] WordDict[] GetVocabularyByWordAndLevel(string keyWord, int wordLevelId); // J35
        [OperationContract] WordDict[] getVocabularyManageByPage(out PageInfo pageInfo, WordDictFilter filter, PageInfo page); // J35
        [OperationContract] WordConjunction[] getWordConjunctionByPage(out PageInfo info, WordConjunctionFilter filter, PageInfo page); // J39
        [OperationContract] WordConjunction[] GetWordConjunctionByWord(string wordKey); // J39
        [OperationContract] WordConjunction[] GetWordConjunctionByWordAndLevel(string keyWord, int wordLevelId); // J39
        [OperationContract] WordDict[] GetWordDict(string wordKey); // J35
        [OperationContract] WordGroup GetWordGroupById(int wordGroupId); // J36
        [OperationContract] WordGroupEntity[] GetWordGroupByStringConditionEx(out PageInfo page1, WordGroupFilter tmpWordFilter, PageInfo page); // J36
        [OperationContract] WordGroupType[] GetWordGroupType(); // J36
        [OperationContract] WordGroupType GetWordGroupTypeById(int wordGroupTypeId); // J36
        [OperationContract] WriteFormat[] GetWriteFormatByStringCondition(string content, string desc); // J46
        [OperationContract] WriteFormatEntity[] getWriteFormatEntityByPage(out PageInfo pPage, WriteFormatFilter filter, PageInfo page); // J46
        [OperationContract] WriteKnowledge[] getWriteKnowledgeByPage(out PageInfo page1, WriteKnowledgeFilter filter, PageInfo page); // J47
        [OperationContract] WriteModel[] GetWriteModelByCategoryID(int themeId); // J42
        [OperationContract] WriteModel[] getWriteModelByPageOrCategoryID(out PageInfo pageInfo, WriteModelFilter filter, PageInfo page); // J42
        [OperationContract] WriteModel[] GetWriteModelByStringCondition(string modelContent, string modelMeaning); // J42
        [OperationContract] WriteSkill[] getWriteSkillByPage(out PageInfo p, WriteSkillFilter filter, PageInfo page); // J45
        [OperationContract] bool InsertClauseSentType(ClauseSentType clauseSentType); // J38
        [OperationContract] bool InsertExends(Exends exends); // J35
        [OperationContract] bool InsertProverbType(ProverbType proverbType); // J41
        [OperationContract] bool InsertSentPatternCategory(SentPatternCategory sentPatternCategory); // J40
        [OperationContract] bool InsertTopicWordType(TopicWordType topicWordType); // J37
        [OperationContract] bool InsertWordConjunctionType(WordConjunctionType wordConjunctionType); // J39
        [OperationContract] int InsertWordDict(WordDict wordDict); // J35
        [OperationContract] bool InsertWordGroupType(WordGroupType wordGroupType); // J36
        [OperationContract] bool InsertWriteModel(WriteModel writeModel); // J42
        [OperationContract] bool UpdateClauseExample(ClauseExample clauseExample); // J38
        [OperationContract] bool UpdateClauseSentType(ClauseSentType clauseSentType); // J38
        [OperationContract] bool UpdateEssay(Essay essay); // J43
        [OperationContract] bool UpdateExamQuestion(ExamQuestion examQuestion); // J44
        [OperationContract] bool UpdateExends(ExendsEntity pExends); // J35
        [OperationContract] bool UpdatePatternSent(PatternSent patternSent); // J40
        [OperationContract] bool UpdateProverb(Proverb proverb); // J41
        [OperationContract] bool UpdateProverbType(ProverbType proverbType); // J41
        [OperationContract] bool UpdateSentPatternCategory(SentPatternCategory sentPatternCategory); // J40
        [OperationContract] bool UpdateTopicWord(TopicWord topicWord); // J37
        [OperationContract] bool UpdateTopicWordType(TopicWordType topicWordType); // J37
        [OperationContract] bool UpdateWordConjunction(WordConjunction wordConjunction); // J39
        [OperationContract] bool UpdateWordDict(WordDict wordDict); // J35
        [OperationContract] bool UpdateWordGroup(WordGroup wordGroup); // J36
        [OperationContract] bool UpdateWordGroupType(WordGroupType wordGroupType); // J36
        [OperationContract] bool UpdateWriteFormat(WriteFormat writeFormat); // J46
        [OperationContract] bool UpdateWriteKnowledge(WriteKnowledge writeKnowledge); // J47
        [OperationContract] bool UpdateWriteModel(WriteModel writeModel); // J42
        [OperationContract] bool UpdateWriteSkill(WriteSkill writeSkill); // J45
    }
}
