/*
 * Gives the rest of the program typed access to every table in the WriteSysEntities model through
 * one Entity Framework ObjectContext. Each table has a set property, which builds its ObjectSet on
 * first read and caches it in a private field for the life of the instance, and an AddTo method,
 * which queues a new entity in the context's change tracker. Queries built from a set run against
 * the database only when they are enumerated. Queued inserts and edits to loaded objects are
 * written together when the caller runs SaveChanges on the same instance. Every member depends on
 * its entity set string naming a set in the model's container, so the string, the type argument
 * and the metadata have to change together.
 */
namespace WriteSysEntity.DB
{
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    /// <summary>
    /// Typed Entity Framework ObjectContext over the WriteSysEntities entity container. Each table
    /// is reached through an ObjectSet property, and each table has an AddTo method that queues a
    /// new record. Nothing reaches the database until SaveChanges is called on the same instance.
    /// An ObjectContext tracks every entity it loads or adds, so one instance should serve one unit
    /// of work and be disposed afterwards rather than shared across threads or requests.
    /// </summary>
    public class WriteSysEntities : ObjectContext
    {
        /// <summary>
        /// Reads the connection from the configuration entry named WriteSysEntities. The second
        /// base argument is the default container name, and every entity set name used below is
        /// resolved inside that container.
        /// </summary>
        public WriteSysEntities()
            : base("name=WriteSysEntities", "WriteSysEntities")
        {
            // With lazy loading on, reading an unloaded navigation property issues a query the
            // first time it is touched. Each such access needs the context still open, and a loop
            // over related records can send one query per item.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Takes an entity connection string, which must carry both the metadata locations and the
        /// provider connection. A plain database connection string is not enough. The container
        /// name stays fixed, so the metadata has to define WriteSysEntities.
        /// </summary>
        public WriteSysEntities(string connectionString)
            : base(connectionString, "WriteSysEntities")
        {
            // Kept the same as the other constructors so related records load the same way
            // whichever constructor built the context.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Uses an EntityConnection the caller has already built, for example to share one
        /// connection or transaction across work. The caller keeps responsibility for that
        /// connection's lifetime.
        /// </summary>
        public WriteSysEntities(EntityConnection connection)
            : base(connection, "WriteSysEntities")
        {
            // Kept the same as the other constructors so related records load the same way
            // whichever constructor built the context.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        /// <summary>
        /// Every set property follows this pattern: the ObjectSet is created on first access and
        /// cached in the field that follows it, so repeated reads return the same instance for the
        /// life of this context. The string passed to CreateObjectSet is the entity set name in the
        /// model, not the CLR type name. It must match the model exactly, including case, or
        /// creation fails at runtime.
        /// </summary>
        public ObjectSet<Abbrev> Abbrev
        {
            // Reading this property sends nothing to the database. A query built from the returned
            // set runs only when it is enumerated or materialised, for example by ToList, First or
            // Count.
            get
            {
                // A null field means this set has not been asked for yet on this context. After
                // the first call it is never null again, because nothing in this class clears it.
                if ((_Abbrev == null))
                {
                    // CreateObjectSet throws InvalidOperationException when the container has no
                    // set with this name or the set's entity type is not Abbrev. A model change
                    // therefore shows up on the first read of this property, not at construction.
                    // After a throw the field is still null, so the next read tries again.
                    _Abbrev = base.CreateObjectSet<Abbrev>("Abbrev");
                }
                // Callers that keep this reference and callers that read the property again hold
                // one and the same set. A MergeOption assigned on it therefore applies to every
                // later query through Abbrev on this context.
                return _Abbrev;
            }
        }
        /// <summary>
        /// Backing cache for Abbrev. It lives only as long as this context instance.
        /// </summary>
        private ObjectSet<Abbrev> _Abbrev;
    
        /// <summary>
        /// Queries over Abst return objects tracked by this context, so editing a returned object
        /// and then calling SaveChanges writes the edit back as an update without any explicit
        /// attach.
        /// </summary>
        public ObjectSet<Abst> Abst
        {
            get
            {
                if ((_Abst == null))
                {
                    _Abst = base.CreateObjectSet<Abst>("Abst");
                }
                return _Abst;
            }
        }
        private ObjectSet<Abst> _Abst;
    
        /// <summary>
        /// Entities of this type are reached through the set named ArticleType. The similarly named
        /// ArticleWord set below is a different set with a different type, its own cache field and
        /// its own AddTo method.
        /// </summary>
        public ObjectSet<ArticleType> ArticleType
        {
            get
            {
                if ((_ArticleType == null))
                {
                    _ArticleType = base.CreateObjectSet<ArticleType>("ArticleType");
                }
                return _ArticleType;
            }
        }
        private ObjectSet<ArticleType> _ArticleType;
    
        /// <summary>
        /// With the default AppendOnly merge option, a second query over ArticleWord returns the
        /// objects already tracked, unchanged, even if their rows changed in the database after the
        /// first load.
        /// </summary>
        public ObjectSet<ArticleWord> ArticleWord
        {
            get
            {
                if ((_ArticleWord == null))
                {
                    _ArticleWord = base.CreateObjectSet<ArticleWord>("ArticleWord");
                }
                return _ArticleWord;
            }
        }
        private ObjectSet<ArticleWord> _ArticleWord;
    
        /// <summary>
        /// This set name is lower case in the model, so both the property and the string keep that
        /// spelling. Capitalising either one breaks the lookup.
        /// </summary>
        public ObjectSet<block> block
        {
            // Rows of this set come back as block objects tracked by this context. Calling
            // DeleteObject on the returned set marks one for removal, and the row is deleted at
            // the next SaveChanges.
            get
            {
                if ((_block == null))
                {
                    _block = base.CreateObjectSet<block>("block");
                }
                return _block;
            }
        }
        private ObjectSet<block> _block;
    
        /// <summary>
        /// Queries over Blog can call Include with a navigation path to load related records in the
        /// same round trip, instead of one lazy query for each blog that is touched.
        /// </summary>
        public ObjectSet<Blog> Blog
        {
            get
            {
                if ((_Blog == null))
                {
                    _Blog = base.CreateObjectSet<Blog>("Blog");
                }
                return _Blog;
            }
        }
        private ObjectSet<Blog> _Blog;
    
        /// <summary>
        /// A BlogAttention removed through DeleteObject on this set stays in the context in the
        /// Deleted state until SaveChanges sends the delete. Disposing the context before that
        /// drops the removal.
        /// </summary>
        public ObjectSet<BlogAttention> BlogAttention
        {
            get
            {
                if ((_BlogAttention == null))
                {
                    _BlogAttention = base.CreateObjectSet<BlogAttention>("BlogAttention");
                }
                return _BlogAttention;
            }
        }
        private ObjectSet<BlogAttention> _BlogAttention;
    
        /// <summary>
        /// Once this context is disposed, the cached BlogCategory set cannot be used any more. A
        /// query through it then throws ObjectDisposedException, even though the field still holds
        /// the set.
        /// </summary>
        public ObjectSet<BlogCategory> BlogCategory
        {
            get
            {
                if ((_BlogCategory == null))
                {
                    _BlogCategory = base.CreateObjectSet<BlogCategory>("BlogCategory");
                }
                return _BlogCategory;
            }
        }
        private ObjectSet<BlogCategory> _BlogCategory;
    
        /// <summary>
        /// Attach on this set puts an existing BlogMsg into the context as Unchanged. After that,
        /// only properties changed after attaching are written on SaveChanges.
        /// </summary>
        public ObjectSet<BlogMsg> BlogMsg
        {
            get
            {
                if ((_BlogMsg == null))
                {
                    _BlogMsg = base.CreateObjectSet<BlogMsg>("BlogMsg");
                }
                return _BlogMsg;
            }
        }
        private ObjectSet<BlogMsg> _BlogMsg;
    
        /// <summary>
        /// A BlogReadInfo queued through AddToBlogReadInfo is not returned by a query over this set
        /// before SaveChanges. The query reads the database, and the pending insert is not there
        /// yet.
        /// </summary>
        public ObjectSet<BlogReadInfo> BlogReadInfo
        {
            get
            {
                if ((_BlogReadInfo == null))
                {
                    _BlogReadInfo = base.CreateObjectSet<BlogReadInfo>("BlogReadInfo");
                }
                return _BlogReadInfo;
            }
        }
        private ObjectSet<BlogReadInfo> _BlogReadInfo;
    
        /// <summary>
        /// LINQ filters applied to BlogReply before enumeration are translated into the database
        /// query. Filters applied after ToList run in memory over rows that were all loaded.
        /// </summary>
        public ObjectSet<BlogReply> BlogReply
        {
            get
            {
                if ((_BlogReply == null))
                {
                    _BlogReply = base.CreateObjectSet<BlogReply>("BlogReply");
                }
                return _BlogReply;
            }
        }
        private ObjectSet<BlogReply> _BlogReply;
    
        /// <summary>
        /// Category has its own cache field. Reading it creates neither BlogCategory nor
        /// SelfExerCategory, and those sets know nothing of it.
        /// </summary>
        public ObjectSet<Category> Category
        {
            get
            {
                if ((_Category == null))
                {
                    _Category = base.CreateObjectSet<Category>("Category");
                }
                return _Category;
            }
        }
        private ObjectSet<Category> _Category;
    
        /// <summary>
        /// Changes to Chat objects loaded here are only detected and written when SaveChanges runs.
        /// Assigning a property alone sends nothing to the database.
        /// </summary>
        public ObjectSet<Chat> Chat
        {
            get
            {
                if ((_Chat == null))
                {
                    _Chat = base.CreateObjectSet<Chat>("Chat");
                }
                return _Chat;
            }
        }
        private ObjectSet<Chat> _Chat;
    
        /// <summary>
        /// Each ChatMsg loaded here is keyed by its EntityKey in the context. Loading the same key
        /// twice returns the same object for as long as this context lives.
        /// </summary>
        public ObjectSet<ChatMsg> ChatMsg
        {
            get
            {
                if ((_ChatMsg == null))
                {
                    _ChatMsg = base.CreateObjectSet<ChatMsg>("ChatMsg");
                }
                return _ChatMsg;
            }
        }
        private ObjectSet<ChatMsg> _ChatMsg;
    
        /// <summary>
        /// The first read of ChineseStyleEn fails if the metadata loaded by the constructor lacks
        /// this set. Because the field stays null after that throw, a later read tries again.
        /// </summary>
        public ObjectSet<ChineseStyleEn> ChineseStyleEn
        {
            get
            {
                if ((_ChineseStyleEn == null))
                {
                    _ChineseStyleEn = base.CreateObjectSet<ChineseStyleEn>("ChineseStyleEn");
                }
                return _ChineseStyleEn;
            }
        }
        private ObjectSet<ChineseStyleEn> _ChineseStyleEn;
    
        /// <summary>
        /// ClassSet is passed to the lookup exactly as written. The word Set is part of the model's
        /// set name here, not a suffix that this code adds.
        /// </summary>
        public ObjectSet<ClassSet> ClassSet
        {
            get
            {
                if ((_ClassSet == null))
                {
                    _ClassSet = base.CreateObjectSet<ClassSet>("ClassSet");
                }
                return _ClassSet;
            }
        }
        private ObjectSet<ClassSet> _ClassSet;
    
        /// <summary>
        /// ClauseExample, ClauseSentType and ClauseSentWord are three separate sets, each with its
        /// own field and its own lookup string, and each is created only when its own property is
        /// read.
        /// </summary>
        public ObjectSet<ClauseExample> ClauseExample
        {
            get
            {
                if ((_ClauseExample == null))
                {
                    _ClauseExample = base.CreateObjectSet<ClauseExample>("ClauseExample");
                }
                return _ClauseExample;
            }
        }
        private ObjectSet<ClauseExample> _ClauseExample;
    
        /// <summary>
        /// For ClauseSentType, the string and the type argument have to change together. Changing
        /// only one of them makes the first read of the property throw.
        /// </summary>
        public ObjectSet<ClauseSentType> ClauseSentType
        {
            get
            {
                if ((_ClauseSentType == null))
                {
                    _ClauseSentType = base.CreateObjectSet<ClauseSentType>("ClauseSentType");
                }
                return _ClauseSentType;
            }
        }
        private ObjectSet<ClauseSentType> _ClauseSentType;
    
        /// <summary>
        /// Objects loaded from ClauseSentWord can be brought up to date with the database through
        /// Refresh on the context with RefreshMode.StoreWins, when the AppendOnly default has left
        /// them stale.
        /// </summary>
        public ObjectSet<ClauseSentWord> ClauseSentWord
        {
            get
            {
                if ((_ClauseSentWord == null))
                {
                    _ClauseSentWord = base.CreateObjectSet<ClauseSentWord>("ClauseSentWord");
                }
                return _ClauseSentWord;
            }
        }
        private ObjectSet<ClauseSentWord> _ClauseSentWord;
    
        /// <summary>
        /// ConfusedWordLib is created on demand, so a context that never reads this property never
        /// builds an ObjectSet for it.
        /// </summary>
        public ObjectSet<ConfusedWordLib> ConfusedWordLib
        {
            get
            {
                if ((_ConfusedWordLib == null))
                {
                    _ConfusedWordLib = base.CreateObjectSet<ConfusedWordLib>("ConfusedWordLib");
                }
                return _ConfusedWordLib;
            }
        }
        private ObjectSet<ConfusedWordLib> _ConfusedWordLib;
    
        /// <summary>
        /// This class treats ConfusedWordMean and ConfusedWordLib as two unrelated sets. Each has
        /// its own field, its own string and its own AddTo method.
        /// </summary>
        public ObjectSet<ConfusedWordMean> ConfusedWordMean
        {
            get
            {
                if ((_ConfusedWordMean == null))
                {
                    _ConfusedWordMean = base.CreateObjectSet<ConfusedWordMean>("ConfusedWordMean");
                }
                return _ConfusedWordMean;
            }
        }
        private ObjectSet<ConfusedWordMean> _ConfusedWordMean;
    
        /// <summary>
        /// To change a Connective, load it through this set, assign its properties and call
        /// SaveChanges. The context records the change against the loaded object.
        /// </summary>
        public ObjectSet<Connective> Connective
        {
            get
            {
                if ((_Connective == null))
                {
                    _Connective = base.CreateObjectSet<Connective>("Connective");
                }
                return _Connective;
            }
        }
        private ObjectSet<Connective> _Connective;
    
        /// <summary>
        /// The ConnectiveType set created here is tied to this context's connection and change
        /// tracker. It cannot be shared with another context instance.
        /// </summary>
        public ObjectSet<ConnectiveType> ConnectiveType
        {
            get
            {
                if ((_ConnectiveType == null))
                {
                    _ConnectiveType = base.CreateObjectSet<ConnectiveType>("ConnectiveType");
                }
                return _ConnectiveType;
            }
        }
        private ObjectSet<ConnectiveType> _ConnectiveType;
    
        /// <summary>
        /// CourseWare queries run on the connection given to the constructor. With the
        /// EntityConnection overload, that is the caller's own connection.
        /// </summary>
        public ObjectSet<CourseWare> CourseWare
        {
            get
            {
                if ((_CourseWare == null))
                {
                    _CourseWare = base.CreateObjectSet<CourseWare>("CourseWare");
                }
                return _CourseWare;
            }
        }
        private ObjectSet<CourseWare> _CourseWare;
    
        /// <summary>
        /// Two contexts each keep their own copy of any CourseWareType row they load. An edit made
        /// in one context is invisible to the other until it is saved and the other reloads.
        /// </summary>
        public ObjectSet<CourseWareType> CourseWareType
        {
            get
            {
                if ((_CourseWareType == null))
                {
                    _CourseWareType = base.CreateObjectSet<CourseWareType>("CourseWareType");
                }
                return _CourseWareType;
            }
        }
        private ObjectSet<CourseWareType> _CourseWareType;
    
        /// <summary>
        /// A Department query returned unenumerated from a using block fails when it is enumerated
        /// later, because the context is disposed by then. Calling ToList before leaving the block
        /// avoids that.
        /// </summary>
        public ObjectSet<Department> Department
        {
            get
            {
                if ((_Department == null))
                {
                    _Department = base.CreateObjectSet<Department>("Department");
                }
                return _Department;
            }
        }
        private ObjectSet<Department> _Department;
    
        /// <summary>
        /// This set name is lower case in the model, so the string must stay exactly as written.
        /// </summary>
        public ObjectSet<dtproperties> dtproperties
        {
            // Queries over dtproperties return dtproperties objects tracked by this context, the
            // same way as every other set in this class.
            get
            {
                if ((_dtproperties == null))
                {
                    _dtproperties = base.CreateObjectSet<dtproperties>("dtproperties");
                }
                return _dtproperties;
            }
        }
        private ObjectSet<dtproperties> _dtproperties;
    
        public ObjectSet<Endowed> Endowed
        {
            get
            {
                if ((_Endowed == null))
                {
                    _Endowed = base.CreateObjectSet<Endowed>("Endowed");
                }
                return _Endowed;
            }
        }
        private ObjectSet<Endowed> _Endowed;
    
        public ObjectSet<EntireMarkModel> EntireMarkModel
        {
            get
            {
                if ((_EntireMarkModel == null))
                {
                    _EntireMarkModel = base.CreateObjectSet<EntireMarkModel>("EntireMarkModel");
                }
                return _EntireMarkModel;
            }
        }
        private ObjectSet<EntireMarkModel> _EntireMarkModel;
    
        /// <summary>
        /// Reading related records from an Essay goes through lazy loading, so the context must
        /// still be open when they are first read.
        /// </summary>
        public ObjectSet<Essay> Essay
        {
            // Essay objects returned here stay tracked until the context is disposed or Detach is
            // called. A long-lived context therefore keeps every essay it has loaded in memory.
            get
            {
                if ((_Essay == null))
                {
                    _Essay = base.CreateObjectSet<Essay>("Essay");
                }
                return _Essay;
            }
        }
        private ObjectSet<Essay> _Essay;
    
        /// <summary>
        /// EtmGdline is looked up under exactly that string. The type argument is the generated
        /// class of the same name.
        /// </summary>
        public ObjectSet<EtmGdline> EtmGdline
        {
            get
            {
                if ((_EtmGdline == null))
                {
                    _EtmGdline = base.CreateObjectSet<EtmGdline>("EtmGdline");
                }
                return _EtmGdline;
            }
        }
        private ObjectSet<EtmGdline> _EtmGdline;
    
        /// <summary>
        /// ExamArtitle keeps the model's spelling in the type, field, property, string and AddTo
        /// method. A rename has to cover all five of them together.
        /// </summary>
        public ObjectSet<ExamArtitle> ExamArtitle
        {
            get
            {
                if ((_ExamArtitle == null))
                {
                    _ExamArtitle = base.CreateObjectSet<ExamArtitle>("ExamArtitle");
                }
                return _ExamArtitle;
            }
        }
        private ObjectSet<ExamArtitle> _ExamArtitle;
    
        /// <summary>
        /// ExamOnlineSetting rows can be narrowed with Where before enumeration, so the database
        /// returns only the matching rows.
        /// </summary>
        public ObjectSet<ExamOnlineSetting> ExamOnlineSetting
        {
            get
            {
                if ((_ExamOnlineSetting == null))
                {
                    _ExamOnlineSetting = base.CreateObjectSet<ExamOnlineSetting>("ExamOnlineSetting");
                }
                return _ExamOnlineSetting;
            }
        }
        private ObjectSet<ExamOnlineSetting> _ExamOnlineSetting;
    
        /// <summary>
        /// ExamQuestion and ExamQuestionSection are separate sets. Reading one does not load the
        /// other unless a navigation property is read or Include is used.
        /// </summary>
        public ObjectSet<ExamQuestion> ExamQuestion
        {
            get
            {
                if ((_ExamQuestion == null))
                {
                    _ExamQuestion = base.CreateObjectSet<ExamQuestion>("ExamQuestion");
                }
                return _ExamQuestion;
            }
        }
        private ObjectSet<ExamQuestion> _ExamQuestion;
    
        /// <summary>
        /// The ExamQuestionSection set is cached in the field below. Replacing the context also
        /// replaces this cache.
        /// </summary>
        public ObjectSet<ExamQuestionSection> ExamQuestionSection
        {
            get
            {
                if ((_ExamQuestionSection == null))
                {
                    _ExamQuestionSection = base.CreateObjectSet<ExamQuestionSection>("ExamQuestionSection");
                }
                return _ExamQuestionSection;
            }
        }
        private ObjectSet<ExamQuestionSection> _ExamQuestionSection;
    
        /// <summary>
        /// Exends is passed to CreateObjectSet as written. This string is the only link between the
        /// property and the model's set name.
        /// </summary>
        public ObjectSet<Exends> Exends
        {
            get
            {
                if ((_Exends == null))
                {
                    _Exends = base.CreateObjectSet<Exends>("Exends");
                }
                return _Exends;
            }
        }
        private ObjectSet<Exends> _Exends;
    
        /// <summary>
        /// ExerFile entities loaded here can be removed with DeleteObject on this set, followed by
        /// SaveChanges.
        /// </summary>
        public ObjectSet<ExerFile> ExerFile
        {
            get
            {
                if ((_ExerFile == null))
                {
                    _ExerFile = base.CreateObjectSet<ExerFile>("ExerFile");
                }
                return _ExerFile;
            }
        }
        private ObjectSet<ExerFile> _ExerFile;
    
        /// <summary>
        /// After the first call, the ExerKeyWord getter only returns the cached field and has no
        /// other effect.
        /// </summary>
        public ObjectSet<ExerKeyWord> ExerKeyWord
        {
            get
            {
                if ((_ExerKeyWord == null))
                {
                    _ExerKeyWord = base.CreateObjectSet<ExerKeyWord>("ExerKeyWord");
                }
                return _ExerKeyWord;
            }
        }
        private ObjectSet<ExerKeyWord> _ExerKeyWord;
    
        /// <summary>
        /// A query over ExerNorm that ends in First throws when no row matches, while
        /// FirstOrDefault returns null instead. The set itself is never null once it has been
        /// created.
        /// </summary>
        public ObjectSet<ExerNorm> ExerNorm
        {
            get
            {
                if ((_ExerNorm == null))
                {
                    _ExerNorm = base.CreateObjectSet<ExerNorm>("ExerNorm");
                }
                return _ExerNorm;
            }
        }
        private ObjectSet<ExerNorm> _ExerNorm;
    
        /// <summary>
        /// Creating the ExerNotice set does not open the database connection. The connection opens
        /// only when a query executes or SaveChanges runs.
        /// </summary>
        public ObjectSet<ExerNotice> ExerNotice
        {
            get
            {
                if ((_ExerNotice == null))
                {
                    _ExerNotice = base.CreateObjectSet<ExerNotice>("ExerNotice");
                }
                return _ExerNotice;
            }
        }
        private ObjectSet<ExerNotice> _ExerNotice;
    
        /// <summary>
        /// If a FamousSaying is edited and the set is queried again with the default merge option,
        /// the object keeps its in-memory edit rather than the value read from the database.
        /// </summary>
        public ObjectSet<FamousSaying> FamousSaying
        {
            get
            {
                if ((_FamousSaying == null))
                {
                    _FamousSaying = base.CreateObjectSet<FamousSaying>("FamousSaying");
                }
                return _FamousSaying;
            }
        }
        private ObjectSet<FamousSaying> _FamousSaying;
    
        /// <summary>
        /// FavoriteDetail and FavoriteFold are two sets with separate caches. An entity of one type
        /// cannot be added under the other's set name.
        /// </summary>
        public ObjectSet<FavoriteDetail> FavoriteDetail
        {
            get
            {
                if ((_FavoriteDetail == null))
                {
                    _FavoriteDetail = base.CreateObjectSet<FavoriteDetail>("FavoriteDetail");
                }
                return _FavoriteDetail;
            }
        }
        private ObjectSet<FavoriteDetail> _FavoriteDetail;
    
        /// <summary>
        /// FavoriteFold rows are tracked per context. If two contexts edit the same row, each saves
        /// its own values and the later save overwrites the earlier one, unless the model marks a
        /// concurrency column.
        /// </summary>
        public ObjectSet<FavoriteFold> FavoriteFold
        {
            get
            {
                if ((_FavoriteFold == null))
                {
                    _FavoriteFold = base.CreateObjectSet<FavoriteFold>("FavoriteFold");
                }
                return _FavoriteFold;
            }
        }
        private ObjectSet<FavoriteFold> _FavoriteFold;
    
        /// <summary>
        /// Every enumeration of a FileType query sends a new query. Materialising it once with
        /// ToList lets a lookup list be reused in memory.
        /// </summary>
        public ObjectSet<FileType> FileType
        {
            get
            {
                if ((_FileType == null))
                {
                    _FileType = base.CreateObjectSet<FileType>("FileType");
                }
                return _FileType;
            }
        }
        private ObjectSet<FileType> _FileType;
    
        /// <summary>
        /// Function, FunctionType, FunctionWord and FunctionWordType are four separate sets, each
        /// cached in its own field the first time it is read.
        /// </summary>
        public ObjectSet<Function> Function
        {
            get
            {
                if ((_Function == null))
                {
                    _Function = base.CreateObjectSet<Function>("Function");
                }
                return _Function;
            }
        }
        private ObjectSet<Function> _Function;
    
        /// <summary>
        /// Results from FunctionType are IQueryable, so Count or Any called on them runs as a
        /// database query without loading the rows.
        /// </summary>
        public ObjectSet<FunctionType> FunctionType
        {
            get
            {
                if ((_FunctionType == null))
                {
                    _FunctionType = base.CreateObjectSet<FunctionType>("FunctionType");
                }
                return _FunctionType;
            }
        }
        private ObjectSet<FunctionType> _FunctionType;
    
        /// <summary>
        /// A FunctionWord loaded here keeps its first loaded values in this context, even if the
        /// row changes in the database, until it is refreshed or the context is replaced.
        /// </summary>
        public ObjectSet<FunctionWord> FunctionWord
        {
            get
            {
                if ((_FunctionWord == null))
                {
                    _FunctionWord = base.CreateObjectSet<FunctionWord>("FunctionWord");
                }
                return _FunctionWord;
            }
        }
        private ObjectSet<FunctionWord> _FunctionWord;
    
        /// <summary>
        /// The FunctionWordType string has the same text as the property name and the type name.
        /// </summary>
        public ObjectSet<FunctionWordType> FunctionWordType
        {
            get
            {
                if ((_FunctionWordType == null))
                {
                    _FunctionWordType = base.CreateObjectSet<FunctionWordType>("FunctionWordType");
                }
                return _FunctionWordType;
            }
        }
        private ObjectSet<FunctionWordType> _FunctionWordType;
    
        /// <summary>
        /// FunTheme is separate from Theme and the other sets whose names contain Theme. The shared
        /// word means nothing to the lookup.
        /// </summary>
        public ObjectSet<FunTheme> FunTheme
        {
            get
            {
                if ((_FunTheme == null))
                {
                    _FunTheme = base.CreateObjectSet<FunTheme>("FunTheme");
                }
                return _FunTheme;
            }
        }
        private ObjectSet<FunTheme> _FunTheme;
    
        /// <summary>
        /// Indepro is read through this property and written through AddToIndepro, and both use the
        /// same set string.
        /// </summary>
        public ObjectSet<Indepro> Indepro
        {
            get
            {
                if ((_Indepro == null))
                {
                    _Indepro = base.CreateObjectSet<Indepro>("Indepro");
                }
                return _Indepro;
            }
        }
        private ObjectSet<Indepro> _Indepro;
    
        /// <summary>
        /// Interrogative queries can be projected with Select into anonymous types. Rows projected
        /// that way are not tracked by the context.
        /// </summary>
        public ObjectSet<Interrogative> Interrogative
        {
            get
            {
                if ((_Interrogative == null))
                {
                    _Interrogative = base.CreateObjectSet<Interrogative>("Interrogative");
                }
                return _Interrogative;
            }
        }
        private ObjectSet<Interrogative> _Interrogative;
    
        /// <summary>
        /// IrRegularityWord keeps the capital R in the middle in the type, the property, the field
        /// and the string.
        /// </summary>
        public ObjectSet<IrRegularityWord> IrRegularityWord
        {
            get
            {
                if ((_IrRegularityWord == null))
                {
                    _IrRegularityWord = base.CreateObjectSet<IrRegularityWord>("IrRegularityWord");
                }
                return _IrRegularityWord;
            }
        }
        private ObjectSet<IrRegularityWord> _IrRegularityWord;
    
        /// <summary>
        /// This set name is lower case in the model. The property shares the exact spelling of its
        /// entity type.
        /// </summary>
        public ObjectSet<kind> kind
        {
            // A kind object can also be queued by calling AddObject on the set returned here,
            // which has the same effect as AddTokind.
            get
            {
                if ((_kind == null))
                {
                    _kind = base.CreateObjectSet<kind>("kind");
                }
                return _kind;
            }
        }
        private ObjectSet<kind> _kind;
    
        /// <summary>
        /// Setting MergeOption to NoTracking on this cached set affects every later MarkingTemplate
        /// query on this context, because the property always returns the same instance.
        /// </summary>
        public ObjectSet<MarkingTemplate> MarkingTemplate
        {
            get
            {
                if ((_MarkingTemplate == null))
                {
                    _MarkingTemplate = base.CreateObjectSet<MarkingTemplate>("MarkingTemplate");
                }
                return _MarkingTemplate;
            }
        }
        private ObjectSet<MarkingTemplate> _MarkingTemplate;
    
        /// <summary>
        /// Neg objects loaded here take part in SaveChanges only if they were changed, added or
        /// marked deleted. Unchanged objects cause no statement.
        /// </summary>
        public ObjectSet<Neg> Neg
        {
            get
            {
                if ((_Neg == null))
                {
                    _Neg = base.CreateObjectSet<Neg>("Neg");
                }
                return _Neg;
            }
        }
        private ObjectSet<Neg> _Neg;
    
        /// <summary>
        /// OnlineUser rows read here reflect the database at the time of the query. A long-lived
        /// context keeps those first values.
        /// </summary>
        public ObjectSet<OnlineUser> OnlineUser
        {
            get
            {
                if ((_OnlineUser == null))
                {
                    _OnlineUser = base.CreateObjectSet<OnlineUser>("OnlineUser");
                }
                return _OnlineUser;
            }
        }
        private ObjectSet<OnlineUser> _OnlineUser;
    
        /// <summary>
        /// PatternSent and SentPattern are two different sets whose names reverse the same words.
        /// Each has its own type, field and AddTo method.
        /// </summary>
        public ObjectSet<PatternSent> PatternSent
        {
            get
            {
                if ((_PatternSent == null))
                {
                    _PatternSent = base.CreateObjectSet<PatternSent>("PatternSent");
                }
                return _PatternSent;
            }
        }
        private ObjectSet<PatternSent> _PatternSent;
    
        /// <summary>
        /// The type argument decides which generated class is built from Personpro rows.
        /// </summary>
        public ObjectSet<Personpro> Personpro
        {
            get
            {
                if ((_Personpro == null))
                {
                    _Personpro = base.CreateObjectSet<Personpro>("Personpro");
                }
                return _Personpro;
            }
        }
        private ObjectSet<Personpro> _Personpro;
    
        /// <summary>
        /// Preposition queries can be paged with OrderBy followed by Skip and Take. LINQ to
        /// Entities requires an ordering before Skip.
        /// </summary>
        public ObjectSet<Preposition> Preposition
        {
            get
            {
                if ((_Preposition == null))
                {
                    _Preposition = base.CreateObjectSet<Preposition>("Preposition");
                }
                return _Preposition;
            }
        }
        private ObjectSet<Preposition> _Preposition;
    
        /// <summary>
        /// Pronoun, Personpro and Indepro are three independent sets in this class, each created
        /// only when its own property is read.
        /// </summary>
        public ObjectSet<Pronoun> Pronoun
        {
            get
            {
                if ((_Pronoun == null))
                {
                    _Pronoun = base.CreateObjectSet<Pronoun>("Pronoun");
                }
                return _Pronoun;
            }
        }
        private ObjectSet<Pronoun> _Pronoun;
    
        /// <summary>
        /// Entities queued through AddToProofContent and entities loaded here share one change
        /// tracker, so a single SaveChanges writes the inserts and the edits together.
        /// </summary>
        public ObjectSet<ProofContent> ProofContent
        {
            get
            {
                if ((_ProofContent == null))
                {
                    _ProofContent = base.CreateObjectSet<ProofContent>("ProofContent");
                }
                return _ProofContent;
            }
        }
        private ObjectSet<ProofContent> _ProofContent;
    
        /// <summary>
        /// Proverb and ProverbType are looked up separately. Reading Proverb does not create the
        /// ProverbType set.
        /// </summary>
        public ObjectSet<Proverb> Proverb
        {
            get
            {
                if ((_Proverb == null))
                {
                    _Proverb = base.CreateObjectSet<Proverb>("Proverb");
                }
                return _Proverb;
            }
        }
        private ObjectSet<Proverb> _Proverb;
    
        /// <summary>
        /// The ProverbType getter returns the same set for the life of the context. Keeping it in a
        /// variable and reading the property again are therefore interchangeable.
        /// </summary>
        public ObjectSet<ProverbType> ProverbType
        {
            get
            {
                if ((_ProverbType == null))
                {
                    _ProverbType = base.CreateObjectSet<ProverbType>("ProverbType");
                }
                return _ProverbType;
            }
        }
        private ObjectSet<ProverbType> _ProverbType;
    
        /// <summary>
        /// Province rows come back tracked. For lookup lists that are never edited, NoTracking on
        /// the query keeps them out of the context.
        /// </summary>
        public ObjectSet<Province> Province
        {
            get
            {
                if ((_Province == null))
                {
                    _Province = base.CreateObjectSet<Province>("Province");
                }
                return _Province;
            }
        }
        private ObjectSet<Province> _Province;
    
        /// <summary>
        /// Punctuation and Punctuations below are two separate entity sets with separate types.
        /// Records added to one are never visible through the other.
        /// </summary>
        public ObjectSet<Punctuation> Punctuation
        {
            // The string is the singular Punctuation. Passing the plural name with this type
            // argument makes CreateObjectSet throw, because the two sets hold different entity
            // types.
            get
            {
                if ((_Punctuation == null))
                {
                    _Punctuation = base.CreateObjectSet<Punctuation>("Punctuation");
                }
                return _Punctuation;
            }
        }
        private ObjectSet<Punctuation> _Punctuation;
    
        /// <summary>
        /// This is a separate set from Punctuation above. Choose the one whose entity type matches
        /// the record.
        /// </summary>
        public ObjectSet<Punctuations> Punctuations
        {
            // The plural Punctuations set is built from its own string and cached in its own
            // field, apart from the singular set.
            get
            {
                if ((_Punctuations == null))
                {
                    _Punctuations = base.CreateObjectSet<Punctuations>("Punctuations");
                }
                return _Punctuations;
            }
        }
        private ObjectSet<Punctuations> _Punctuations;
    
        /// <summary>
        /// QQInfo keeps its doubled capitals everywhere it appears, including the name of the AddTo
        /// method.
        /// </summary>
        public ObjectSet<QQInfo> QQInfo
        {
            get
            {
                if ((_QQInfo == null))
                {
                    _QQInfo = base.CreateObjectSet<QQInfo>("QQInfo");
                }
                return _QQInfo;
            }
        }
        private ObjectSet<QQInfo> _QQInfo;
    
        /// <summary>
        /// Question objects come from this set. ExamQuestion is a separate set with its own type.
        /// </summary>
        public ObjectSet<Question> Question
        {
            get
            {
                if ((_Question == null))
                {
                    _Question = base.CreateObjectSet<Question>("Question");
                }
                return _Question;
            }
        }
        private ObjectSet<Question> _Question;
    
        /// <summary>
        /// RefDoc queries are deferred like the others, so building one does no work until it is
        /// enumerated.
        /// </summary>
        public ObjectSet<RefDoc> RefDoc
        {
            get
            {
                if ((_RefDoc == null))
                {
                    _RefDoc = base.CreateObjectSet<RefDoc>("RefDoc");
                }
                return _RefDoc;
            }
        }
        private ObjectSet<RefDoc> _RefDoc;
    
        /// <summary>
        /// This set name is lower case in the model, so the string must keep that spelling.
        /// </summary>
        public ObjectSet<replylist> replylist
        {
            // replylist objects are tracked like any other entity, and a change to one is written
            // on the next SaveChanges.
            get
            {
                if ((_replylist == null))
                {
                    _replylist = base.CreateObjectSet<replylist>("replylist");
                }
                return _replylist;
            }
        }
        private ObjectSet<replylist> _replylist;
    
        /// <summary>
        /// Identity resolution means a Role loaded once is reused. A second query that returns the
        /// same key hands back the same Role object.
        /// </summary>
        public ObjectSet<Role> Role
        {
            get
            {
                if ((_Role == null))
                {
                    _Role = base.CreateObjectSet<Role>("Role");
                }
                return _Role;
            }
        }
        private ObjectSet<Role> _Role;
    
        /// <summary>
        /// SelfExer begins a group of sets with the same prefix. Each is cached in its own field
        /// and created only when it is first read.
        /// </summary>
        public ObjectSet<SelfExer> SelfExer
        {
            get
            {
                if ((_SelfExer == null))
                {
                    _SelfExer = base.CreateObjectSet<SelfExer>("SelfExer");
                }
                return _SelfExer;
            }
        }
        private ObjectSet<SelfExer> _SelfExer;
    
        /// <summary>
        /// SelfExerCategory is created from its exact string. It has nothing in common with
        /// Category or BlogCategory apart from the word.
        /// </summary>
        public ObjectSet<SelfExerCategory> SelfExerCategory
        {
            get
            {
                if ((_SelfExerCategory == null))
                {
                    _SelfExerCategory = base.CreateObjectSet<SelfExerCategory>("SelfExerCategory");
                }
                return _SelfExerCategory;
            }
        }
        private ObjectSet<SelfExerCategory> _SelfExerCategory;
    
        /// <summary>
        /// SelfExerContent rows loaded here and then edited are written back as updates by
        /// SaveChanges on this same context.
        /// </summary>
        public ObjectSet<SelfExerContent> SelfExerContent
        {
            get
            {
                if ((_SelfExerContent == null))
                {
                    _SelfExerContent = base.CreateObjectSet<SelfExerContent>("SelfExerContent");
                }
                return _SelfExerContent;
            }
        }
        private ObjectSet<SelfExerContent> _SelfExerContent;
    
        /// <summary>
        /// SelfExerContentHistory is its own entity set. Records in it are not created
        /// automatically from SelfExerContent through this context, so any copy has to be added
        /// explicitly.
        /// </summary>
        public ObjectSet<SelfExerContentHistory> SelfExerContentHistory
        {
            // History rows are queried separately from current rows. A caller that wants both must
            // query both sets.
            get
            {
                if ((_SelfExerContentHistory == null))
                {
                    _SelfExerContentHistory = base.CreateObjectSet<SelfExerContentHistory>("SelfExerContentHistory");
                }
                return _SelfExerContentHistory;
            }
        }
        private ObjectSet<SelfExerContentHistory> _SelfExerContentHistory;
    
        /// <summary>
        /// SelfExerContentSection is looked up by its own string and cached in its own field, apart
        /// from SelfExerSection.
        /// </summary>
        public ObjectSet<SelfExerContentSection> SelfExerContentSection
        {
            get
            {
                if ((_SelfExerContentSection == null))
                {
                    _SelfExerContentSection = base.CreateObjectSet<SelfExerContentSection>("SelfExerContentSection");
                }
                return _SelfExerContentSection;
            }
        }
        private ObjectSet<SelfExerContentSection> _SelfExerContentSection;
    
        /// <summary>
        /// SelfExerSection returns the same set on every read for this context, and a new context
        /// starts its own.
        /// </summary>
        public ObjectSet<SelfExerSection> SelfExerSection
        {
            get
            {
                if ((_SelfExerSection == null))
                {
                    _SelfExerSection = base.CreateObjectSet<SelfExerSection>("SelfExerSection");
                }
                return _SelfExerSection;
            }
        }
        private ObjectSet<SelfExerSection> _SelfExerSection;
    
        /// <summary>
        /// SelfExerTheme, TeachExerTheme and FunTheme are separate sets with separate lookups.
        /// </summary>
        public ObjectSet<SelfExerTheme> SelfExerTheme
        {
            get
            {
                if ((_SelfExerTheme == null))
                {
                    _SelfExerTheme = base.CreateObjectSet<SelfExerTheme>("SelfExerTheme");
                }
                return _SelfExerTheme;
            }
        }
        private ObjectSet<SelfExerTheme> _SelfExerTheme;
    
        /// <summary>
        /// SentComment begins the sets whose names start with Sent. Each of them has its own lookup
        /// string and its own cache.
        /// </summary>
        public ObjectSet<SentComment> SentComment
        {
            get
            {
                if ((_SentComment == null))
                {
                    _SentComment = base.CreateObjectSet<SentComment>("SentComment");
                }
                return _SentComment;
            }
        }
        private ObjectSet<SentComment> _SentComment;
    
        /// <summary>
        /// A Contains filter on a string property in a SentErrorLib query is translated into a LIKE
        /// condition in the generated SQL.
        /// </summary>
        public ObjectSet<SentErrorLib> SentErrorLib
        {
            get
            {
                if ((_SentErrorLib == null))
                {
                    _SentErrorLib = base.CreateObjectSet<SentErrorLib>("SentErrorLib");
                }
                return _SentErrorLib;
            }
        }
        private ObjectSet<SentErrorLib> _SentErrorLib;
    
        /// <summary>
        /// SentLib, SentLibIndex and SentLibType are three sets. Reading SentLib creates only its
        /// own set.
        /// </summary>
        public ObjectSet<SentLib> SentLib
        {
            get
            {
                if ((_SentLib == null))
                {
                    _SentLib = base.CreateObjectSet<SentLib>("SentLib");
                }
                return _SentLib;
            }
        }
        private ObjectSet<SentLib> _SentLib;
    
        /// <summary>
        /// A query over SentLibIndex that is enumerated twice runs twice. Keep the result in a list
        /// if it is needed more than once.
        /// </summary>
        public ObjectSet<SentLibIndex> SentLibIndex
        {
            get
            {
                if ((_SentLibIndex == null))
                {
                    _SentLibIndex = base.CreateObjectSet<SentLibIndex>("SentLibIndex");
                }
                return _SentLibIndex;
            }
        }
        private ObjectSet<SentLibIndex> _SentLibIndex;
    
        /// <summary>
        /// SentLibType results used as lookup data stay tracked unless the set or the query is
        /// switched to NoTracking.
        /// </summary>
        public ObjectSet<SentLibType> SentLibType
        {
            get
            {
                if ((_SentLibType == null))
                {
                    _SentLibType = base.CreateObjectSet<SentLibType>("SentLibType");
                }
                return _SentLibType;
            }
        }
        private ObjectSet<SentLibType> _SentLibType;
    
        /// <summary>
        /// SentMarkModel and EntireMarkModel are separate sets with separate lookups.
        /// </summary>
        public ObjectSet<SentMarkModel> SentMarkModel
        {
            get
            {
                if ((_SentMarkModel == null))
                {
                    _SentMarkModel = base.CreateObjectSet<SentMarkModel>("SentMarkModel");
                }
                return _SentMarkModel;
            }
        }
        private ObjectSet<SentMarkModel> _SentMarkModel;
    
        /// <summary>
        /// SentMarkUserCheck objects deleted through DeleteObject on this set are removed from the
        /// database only when SaveChanges succeeds.
        /// </summary>
        public ObjectSet<SentMarkUserCheck> SentMarkUserCheck
        {
            get
            {
                if ((_SentMarkUserCheck == null))
                {
                    _SentMarkUserCheck = base.CreateObjectSet<SentMarkUserCheck>("SentMarkUserCheck");
                }
                return _SentMarkUserCheck;
            }
        }
        private ObjectSet<SentMarkUserCheck> _SentMarkUserCheck;
    
        /// <summary>
        /// SentMarkUserCheckHistory is its own entity set, apart from SentMarkUserCheck. Writing
        /// one does not touch the other.
        /// </summary>
        public ObjectSet<SentMarkUserCheckHistory> SentMarkUserCheckHistory
        {
            // The history getter uses the same null check, so the history set exists on a context
            // only after something reads this property.
            get
            {
                if ((_SentMarkUserCheckHistory == null))
                {
                    _SentMarkUserCheckHistory = base.CreateObjectSet<SentMarkUserCheckHistory>("SentMarkUserCheckHistory");
                }
                return _SentMarkUserCheckHistory;
            }
        }
        private ObjectSet<SentMarkUserCheckHistory> _SentMarkUserCheckHistory;
    
        /// <summary>
        /// SentPattern and SentPatternCategory are separate sets. A category is reached from here
        /// only through navigation properties or a separate query.
        /// </summary>
        public ObjectSet<SentPattern> SentPattern
        {
            get
            {
                if ((_SentPattern == null))
                {
                    _SentPattern = base.CreateObjectSet<SentPattern>("SentPattern");
                }
                return _SentPattern;
            }
        }
        private ObjectSet<SentPattern> _SentPattern;
    
        /// <summary>
        /// SentPatternCategory is cached in the field below from its first read until the context
        /// is discarded.
        /// </summary>
        public ObjectSet<SentPatternCategory> SentPatternCategory
        {
            get
            {
                if ((_SentPatternCategory == null))
                {
                    _SentPatternCategory = base.CreateObjectSet<SentPatternCategory>("SentPatternCategory");
                }
                return _SentPatternCategory;
            }
        }
        private ObjectSet<SentPatternCategory> _SentPatternCategory;
    
        /// <summary>
        /// SentWord, ClauseSentWord and StuExerSent are all separate sets, and each property name
        /// equals its set string.
        /// </summary>
        public ObjectSet<SentWord> SentWord
        {
            get
            {
                if ((_SentWord == null))
                {
                    _SentWord = base.CreateObjectSet<SentWord>("SentWord");
                }
                return _SentWord;
            }
        }
        private ObjectSet<SentWord> _SentWord;
    
        /// <summary>
        /// SpeDictLib rows loaded here stay attached to this context. Detach them before attaching
        /// them to another context.
        /// </summary>
        public ObjectSet<SpeDictLib> SpeDictLib
        {
            get
            {
                if ((_SpeDictLib == null))
                {
                    _SpeDictLib = base.CreateObjectSet<SpeDictLib>("SpeDictLib");
                }
                return _SpeDictLib;
            }
        }
        private ObjectSet<SpeDictLib> _SpeDictLib;
    
        /// <summary>
        /// An OrderBy applied to SpeDictType before enumeration is carried out by the database.
        /// </summary>
        public ObjectSet<SpeDictType> SpeDictType
        {
            get
            {
                if ((_SpeDictType == null))
                {
                    _SpeDictType = base.CreateObjectSet<SpeDictType>("SpeDictType");
                }
                return _SpeDictType;
            }
        }
        private ObjectSet<SpeDictType> _SpeDictType;
    
        /// <summary>
        /// Unless the caller opened the connection, the context opens it for each Student query and
        /// closes it again afterwards.
        /// </summary>
        public ObjectSet<Student> Student
        {
            get
            {
                if ((_Student == null))
                {
                    _Student = base.CreateObjectSet<Student>("Student");
                }
                return _Student;
            }
        }
        private ObjectSet<Student> _Student;
    
        /// <summary>
        /// Most StuExer sets below have a StuHisExer counterpart. StuExerFile, StuExerSection,
        /// StuExerSent and StuExerSentIndex have none, and StuExer itself sits beside
        /// StuHistoryExer.
        /// </summary>
        public ObjectSet<StuExer> StuExer
        {
            get
            {
                if ((_StuExer == null))
                {
                    _StuExer = base.CreateObjectSet<StuExer>("StuExer");
                }
                return _StuExer;
            }
        }
        private ObjectSet<StuExer> _StuExer;
    
        /// <summary>
        /// StuExerAdvWordInfo is looked up by its own string. Its history counterpart,
        /// StuHisExerAdvWordInfo, is a separate set.
        /// </summary>
        public ObjectSet<StuExerAdvWordInfo> StuExerAdvWordInfo
        {
            get
            {
                if ((_StuExerAdvWordInfo == null))
                {
                    _StuExerAdvWordInfo = base.CreateObjectSet<StuExerAdvWordInfo>("StuExerAdvWordInfo");
                }
                return _StuExerAdvWordInfo;
            }
        }
        private ObjectSet<StuExerAdvWordInfo> _StuExerAdvWordInfo;
    
        /// <summary>
        /// StuExerCoorConjunction is separate from WordConjunction further below. They have
        /// different types and different strings.
        /// </summary>
        public ObjectSet<StuExerCoorConjunction> StuExerCoorConjunction
        {
            get
            {
                if ((_StuExerCoorConjunction == null))
                {
                    _StuExerCoorConjunction = base.CreateObjectSet<StuExerCoorConjunction>("StuExerCoorConjunction");
                }
                return _StuExerCoorConjunction;
            }
        }
        private ObjectSet<StuExerCoorConjunction> _StuExerCoorConjunction;
    
        /// <summary>
        /// StuExerFile has no StuHisExer counterpart in this class. It is a standalone set
        /// alongside ExerFile and UpFile.
        /// </summary>
        public ObjectSet<StuExerFile> StuExerFile
        {
            get
            {
                if ((_StuExerFile == null))
                {
                    _StuExerFile = base.CreateObjectSet<StuExerFile>("StuExerFile");
                }
                return _StuExerFile;
            }
        }
        private ObjectSet<StuExerFile> _StuExerFile;
    
        /// <summary>
        /// StuExerFirstEndSent is cached on its own. Reading it does not create
        /// StuHisExerFirstEndSent.
        /// </summary>
        public ObjectSet<StuExerFirstEndSent> StuExerFirstEndSent
        {
            get
            {
                if ((_StuExerFirstEndSent == null))
                {
                    _StuExerFirstEndSent = base.CreateObjectSet<StuExerFirstEndSent>("StuExerFirstEndSent");
                }
                return _StuExerFirstEndSent;
            }
        }
        private ObjectSet<StuExerFirstEndSent> _StuExerFirstEndSent;
    
        /// <summary>
        /// StuExerFirstPerson and StuExerThirdPerson are two sets, each created only on its own
        /// first read.
        /// </summary>
        public ObjectSet<StuExerFirstPerson> StuExerFirstPerson
        {
            get
            {
                if ((_StuExerFirstPerson == null))
                {
                    _StuExerFirstPerson = base.CreateObjectSet<StuExerFirstPerson>("StuExerFirstPerson");
                }
                return _StuExerFirstPerson;
            }
        }
        private ObjectSet<StuExerFirstPerson> _StuExerFirstPerson;
    
        /// <summary>
        /// StuExerGraAnaly and StuExerParagraphAnaly are separate sets with separate lookup
        /// strings.
        /// </summary>
        public ObjectSet<StuExerGraAnaly> StuExerGraAnaly
        {
            get
            {
                if ((_StuExerGraAnaly == null))
                {
                    _StuExerGraAnaly = base.CreateObjectSet<StuExerGraAnaly>("StuExerGraAnaly");
                }
                return _StuExerGraAnaly;
            }
        }
        private ObjectSet<StuExerGraAnaly> _StuExerGraAnaly;
    
        /// <summary>
        /// A StuExerNegativeWord queued by its AddTo method appears in a query over this set only
        /// after SaveChanges has inserted it.
        /// </summary>
        public ObjectSet<StuExerNegativeWord> StuExerNegativeWord
        {
            get
            {
                if ((_StuExerNegativeWord == null))
                {
                    _StuExerNegativeWord = base.CreateObjectSet<StuExerNegativeWord>("StuExerNegativeWord");
                }
                return _StuExerNegativeWord;
            }
        }
        private ObjectSet<StuExerNegativeWord> _StuExerNegativeWord;
    
        /// <summary>
        /// StuExerParagraphAnaly queries can use Include on a navigation path to pull related rows
        /// in one round trip.
        /// </summary>
        public ObjectSet<StuExerParagraphAnaly> StuExerParagraphAnaly
        {
            get
            {
                if ((_StuExerParagraphAnaly == null))
                {
                    _StuExerParagraphAnaly = base.CreateObjectSet<StuExerParagraphAnaly>("StuExerParagraphAnaly");
                }
                return _StuExerParagraphAnaly;
            }
        }
        private ObjectSet<StuExerParagraphAnaly> _StuExerParagraphAnaly;
    
        /// <summary>
        /// StuExerRelativePronoun is separate from Pronoun. The shared word in the names does not
        /// connect the two sets.
        /// </summary>
        public ObjectSet<StuExerRelativePronoun> StuExerRelativePronoun
        {
            get
            {
                if ((_StuExerRelativePronoun == null))
                {
                    _StuExerRelativePronoun = base.CreateObjectSet<StuExerRelativePronoun>("StuExerRelativePronoun");
                }
                return _StuExerRelativePronoun;
            }
        }
        private ObjectSet<StuExerRelativePronoun> _StuExerRelativePronoun;
    
        /// <summary>
        /// StuExerSection has no StuHisExer counterpart here. ExamQuestionSection, SelfExerSection
        /// and TeachExerSection are separate sets too.
        /// </summary>
        public ObjectSet<StuExerSection> StuExerSection
        {
            get
            {
                if ((_StuExerSection == null))
                {
                    _StuExerSection = base.CreateObjectSet<StuExerSection>("StuExerSection");
                }
                return _StuExerSection;
            }
        }
        private ObjectSet<StuExerSection> _StuExerSection;
    
        /// <summary>
        /// StuExerSent, StuExerSentIndex, StuExerSentInfo and StuExerSentPattern are four separate
        /// sets, each with its own cache field.
        /// </summary>
        public ObjectSet<StuExerSent> StuExerSent
        {
            get
            {
                if ((_StuExerSent == null))
                {
                    _StuExerSent = base.CreateObjectSet<StuExerSent>("StuExerSent");
                }
                return _StuExerSent;
            }
        }
        private ObjectSet<StuExerSent> _StuExerSent;
    
        /// <summary>
        /// StuExerSentIndex objects can be removed with DeleteObject on this set. The row is
        /// deleted when SaveChanges runs.
        /// </summary>
        public ObjectSet<StuExerSentIndex> StuExerSentIndex
        {
            get
            {
                if ((_StuExerSentIndex == null))
                {
                    _StuExerSentIndex = base.CreateObjectSet<StuExerSentIndex>("StuExerSentIndex");
                }
                return _StuExerSentIndex;
            }
        }
        private ObjectSet<StuExerSentIndex> _StuExerSentIndex;
    
        /// <summary>
        /// StuExerSentInfo and its history counterpart StuHisExerSentInfo share no field and no
        /// string.
        /// </summary>
        public ObjectSet<StuExerSentInfo> StuExerSentInfo
        {
            get
            {
                if ((_StuExerSentInfo == null))
                {
                    _StuExerSentInfo = base.CreateObjectSet<StuExerSentInfo>("StuExerSentInfo");
                }
                return _StuExerSentInfo;
            }
        }
        private ObjectSet<StuExerSentInfo> _StuExerSentInfo;
    
        /// <summary>
        /// StuExerSentPattern is different from SentPattern and PatternSent, and all three are
        /// looked up by their own strings.
        /// </summary>
        public ObjectSet<StuExerSentPattern> StuExerSentPattern
        {
            get
            {
                if ((_StuExerSentPattern == null))
                {
                    _StuExerSentPattern = base.CreateObjectSet<StuExerSentPattern>("StuExerSentPattern");
                }
                return _StuExerSentPattern;
            }
        }
        private ObjectSet<StuExerSentPattern> _StuExerSentPattern;
    
        /// <summary>
        /// StuExerTheProverb is separate from Proverb. Its string includes The exactly as written.
        /// </summary>
        public ObjectSet<StuExerTheProverb> StuExerTheProverb
        {
            get
            {
                if ((_StuExerTheProverb == null))
                {
                    _StuExerTheProverb = base.CreateObjectSet<StuExerTheProverb>("StuExerTheProverb");
                }
                return _StuExerTheProverb;
            }
        }
        private ObjectSet<StuExerTheProverb> _StuExerTheProverb;
    
        /// <summary>
        /// StuExerThirdPerson follows the same pattern, with StuHisExerThirdPerson as a separate
        /// history set.
        /// </summary>
        public ObjectSet<StuExerThirdPerson> StuExerThirdPerson
        {
            get
            {
                if ((_StuExerThirdPerson == null))
                {
                    _StuExerThirdPerson = base.CreateObjectSet<StuExerThirdPerson>("StuExerThirdPerson");
                }
                return _StuExerThirdPerson;
            }
        }
        private ObjectSet<StuExerThirdPerson> _StuExerThirdPerson;
    
        /// <summary>
        /// StuExerWordCountStat rows can be aggregated with Sum or Average over the set, and the
        /// database does the computing.
        /// </summary>
        public ObjectSet<StuExerWordCountStat> StuExerWordCountStat
        {
            get
            {
                if ((_StuExerWordCountStat == null))
                {
                    _StuExerWordCountStat = base.CreateObjectSet<StuExerWordCountStat>("StuExerWordCountStat");
                }
                return _StuExerWordCountStat;
            }
        }
        private ObjectSet<StuExerWordCountStat> _StuExerWordCountStat;
    
        /// <summary>
        /// StuExerWordInfo is the last StuExer set. Its history counterpart is StuHisExerWordInfo.
        /// </summary>
        public ObjectSet<StuExerWordInfo> StuExerWordInfo
        {
            get
            {
                if ((_StuExerWordInfo == null))
                {
                    _StuExerWordInfo = base.CreateObjectSet<StuExerWordInfo>("StuExerWordInfo");
                }
                return _StuExerWordInfo;
            }
        }
        private ObjectSet<StuExerWordInfo> _StuExerWordInfo;
    
        /// <summary>
        /// The StuHisExer sets mirror the StuExer sets above, with one history type for each
        /// current type. Each is a separate entity set, so a record must be added to the history
        /// set explicitly if it is wanted there.
        /// </summary>
        public ObjectSet<StuHisExerAdvWordInfo> StuHisExerAdvWordInfo
        {
            // Like every StuHisExer getter, this one creates its set only on first read, so
            // history sets cost nothing on a context that never reads them.
            get
            {
                if ((_StuHisExerAdvWordInfo == null))
                {
                    _StuHisExerAdvWordInfo = base.CreateObjectSet<StuHisExerAdvWordInfo>("StuHisExerAdvWordInfo");
                }
                return _StuHisExerAdvWordInfo;
            }
        }
        private ObjectSet<StuHisExerAdvWordInfo> _StuHisExerAdvWordInfo;
    
        /// <summary>
        /// StuHisExerCoorConjunction rows read here are tracked, and they can be edited and saved
        /// like current rows.
        /// </summary>
        public ObjectSet<StuHisExerCoorConjunction> StuHisExerCoorConjunction
        {
            get
            {
                if ((_StuHisExerCoorConjunction == null))
                {
                    _StuHisExerCoorConjunction = base.CreateObjectSet<StuHisExerCoorConjunction>("StuHisExerCoorConjunction");
                }
                return _StuHisExerCoorConjunction;
            }
        }
        private ObjectSet<StuHisExerCoorConjunction> _StuHisExerCoorConjunction;
    
        /// <summary>
        /// StuHisExerFirstEndSent is looked up by its exact string and cached apart from
        /// StuExerFirstEndSent.
        /// </summary>
        public ObjectSet<StuHisExerFirstEndSent> StuHisExerFirstEndSent
        {
            get
            {
                if ((_StuHisExerFirstEndSent == null))
                {
                    _StuHisExerFirstEndSent = base.CreateObjectSet<StuHisExerFirstEndSent>("StuHisExerFirstEndSent");
                }
                return _StuHisExerFirstEndSent;
            }
        }
        private ObjectSet<StuHisExerFirstEndSent> _StuHisExerFirstEndSent;
    
        /// <summary>
        /// StuHisExerFirstPerson queries are deferred until enumeration, like those of the current
        /// set.
        /// </summary>
        public ObjectSet<StuHisExerFirstPerson> StuHisExerFirstPerson
        {
            get
            {
                if ((_StuHisExerFirstPerson == null))
                {
                    _StuHisExerFirstPerson = base.CreateObjectSet<StuHisExerFirstPerson>("StuHisExerFirstPerson");
                }
                return _StuHisExerFirstPerson;
            }
        }
        private ObjectSet<StuHisExerFirstPerson> _StuHisExerFirstPerson;
    
        /// <summary>
        /// StuHisExerGraAnaly has a different entity type from StuExerGraAnaly, so a current object
        /// cannot be queued in this set directly.
        /// </summary>
        public ObjectSet<StuHisExerGraAnaly> StuHisExerGraAnaly
        {
            get
            {
                if ((_StuHisExerGraAnaly == null))
                {
                    _StuHisExerGraAnaly = base.CreateObjectSet<StuHisExerGraAnaly>("StuHisExerGraAnaly");
                }
                return _StuHisExerGraAnaly;
            }
        }
        private ObjectSet<StuHisExerGraAnaly> _StuHisExerGraAnaly;
    
        /// <summary>
        /// Because this type differs from StuExerNegativeWord, a history copy has to be a new
        /// object of this type whose values the caller assigns.
        /// </summary>
        public ObjectSet<StuHisExerNegativeWord> StuHisExerNegativeWord
        {
            get
            {
                if ((_StuHisExerNegativeWord == null))
                {
                    _StuHisExerNegativeWord = base.CreateObjectSet<StuHisExerNegativeWord>("StuHisExerNegativeWord");
                }
                return _StuHisExerNegativeWord;
            }
        }
        private ObjectSet<StuHisExerNegativeWord> _StuHisExerNegativeWord;
    
        /// <summary>
        /// StuHisExerParagraphAnaly rows can be filtered and ordered before enumeration, so the
        /// database returns only the history that is needed.
        /// </summary>
        public ObjectSet<StuHisExerParagraphAnaly> StuHisExerParagraphAnaly
        {
            get
            {
                if ((_StuHisExerParagraphAnaly == null))
                {
                    _StuHisExerParagraphAnaly = base.CreateObjectSet<StuHisExerParagraphAnaly>("StuHisExerParagraphAnaly");
                }
                return _StuHisExerParagraphAnaly;
            }
        }
        private ObjectSet<StuHisExerParagraphAnaly> _StuHisExerParagraphAnaly;
    
        /// <summary>
        /// StuHisExerRelativePronoun is cached in its own field from its first read.
        /// </summary>
        public ObjectSet<StuHisExerRelativePronoun> StuHisExerRelativePronoun
        {
            get
            {
                if ((_StuHisExerRelativePronoun == null))
                {
                    _StuHisExerRelativePronoun = base.CreateObjectSet<StuHisExerRelativePronoun>("StuHisExerRelativePronoun");
                }
                return _StuHisExerRelativePronoun;
            }
        }
        private ObjectSet<StuHisExerRelativePronoun> _StuHisExerRelativePronoun;
    
        /// <summary>
        /// Because the set strings differ, queries over StuHisExerSentInfo never return rows of
        /// StuExerSentInfo.
        /// </summary>
        public ObjectSet<StuHisExerSentInfo> StuHisExerSentInfo
        {
            get
            {
                if ((_StuHisExerSentInfo == null))
                {
                    _StuHisExerSentInfo = base.CreateObjectSet<StuHisExerSentInfo>("StuHisExerSentInfo");
                }
                return _StuHisExerSentInfo;
            }
        }
        private ObjectSet<StuHisExerSentInfo> _StuHisExerSentInfo;
    
        /// <summary>
        /// StuHisExerSentPattern is separate from StuExerSentPattern, SentPattern and PatternSent.
        /// </summary>
        public ObjectSet<StuHisExerSentPattern> StuHisExerSentPattern
        {
            get
            {
                if ((_StuHisExerSentPattern == null))
                {
                    _StuHisExerSentPattern = base.CreateObjectSet<StuHisExerSentPattern>("StuHisExerSentPattern");
                }
                return _StuHisExerSentPattern;
            }
        }
        private ObjectSet<StuHisExerSentPattern> _StuHisExerSentPattern;
    
        /// <summary>
        /// StuHisExerTheProverb keeps The in its string, exactly like the current set.
        /// </summary>
        public ObjectSet<StuHisExerTheProverb> StuHisExerTheProverb
        {
            get
            {
                if ((_StuHisExerTheProverb == null))
                {
                    _StuHisExerTheProverb = base.CreateObjectSet<StuHisExerTheProverb>("StuHisExerTheProverb");
                }
                return _StuHisExerTheProverb;
            }
        }
        private ObjectSet<StuHisExerTheProverb> _StuHisExerTheProverb;
    
        /// <summary>
        /// StuHisExerThirdPerson objects deleted through this set are removed only on SaveChanges.
        /// </summary>
        public ObjectSet<StuHisExerThirdPerson> StuHisExerThirdPerson
        {
            get
            {
                if ((_StuHisExerThirdPerson == null))
                {
                    _StuHisExerThirdPerson = base.CreateObjectSet<StuHisExerThirdPerson>("StuHisExerThirdPerson");
                }
                return _StuHisExerThirdPerson;
            }
        }
        private ObjectSet<StuHisExerThirdPerson> _StuHisExerThirdPerson;
    
        /// <summary>
        /// StuHisExerWordCountStat supports database-side aggregates, as the current set does.
        /// </summary>
        public ObjectSet<StuHisExerWordCountStat> StuHisExerWordCountStat
        {
            get
            {
                if ((_StuHisExerWordCountStat == null))
                {
                    _StuHisExerWordCountStat = base.CreateObjectSet<StuHisExerWordCountStat>("StuHisExerWordCountStat");
                }
                return _StuHisExerWordCountStat;
            }
        }
        private ObjectSet<StuHisExerWordCountStat> _StuHisExerWordCountStat;
    
        /// <summary>
        /// StuHisExerWordInfo is the last of the StuHisExer sets.
        /// </summary>
        public ObjectSet<StuHisExerWordInfo> StuHisExerWordInfo
        {
            get
            {
                if ((_StuHisExerWordInfo == null))
                {
                    _StuHisExerWordInfo = base.CreateObjectSet<StuHisExerWordInfo>("StuHisExerWordInfo");
                }
                return _StuHisExerWordInfo;
            }
        }
        private ObjectSet<StuHisExerWordInfo> _StuHisExerWordInfo;
    
        /// <summary>
        /// StuHistoryExer is separate from StuExer. A history record is only created when code adds
        /// one to this set.
        /// </summary>
        public ObjectSet<StuHistoryExer> StuHistoryExer
        {
            // The string StuHistoryExer differs in form from the StuHisExer names, and it must
            // keep that exact form for the lookup.
            get
            {
                if ((_StuHistoryExer == null))
                {
                    _StuHistoryExer = base.CreateObjectSet<StuHistoryExer>("StuHistoryExer");
                }
                return _StuHistoryExer;
            }
        }
        private ObjectSet<StuHistoryExer> _StuHistoryExer;
    
        /// <summary>
        /// SysAdmin rows are tracked like the rest, and edits to a loaded SysAdmin are written on
        /// SaveChanges.
        /// </summary>
        public ObjectSet<SysAdmin> SysAdmin
        {
            get
            {
                if ((_SysAdmin == null))
                {
                    _SysAdmin = base.CreateObjectSet<SysAdmin>("SysAdmin");
                }
                return _SysAdmin;
            }
        }
        private ObjectSet<SysAdmin> _SysAdmin;
    
        /// <summary>
        /// This set name is lower case in the model, so the string must stay exactly as written.
        /// </summary>
        public ObjectSet<sysdiagrams> sysdiagrams
        {
            // Rows are built as the sysdiagrams class, and the type argument carries the same
            // lower-case name.
            get
            {
                if ((_sysdiagrams == null))
                {
                    _sysdiagrams = base.CreateObjectSet<sysdiagrams>("sysdiagrams");
                }
                return _sysdiagrams;
            }
        }
        private ObjectSet<sysdiagrams> _sysdiagrams;
    
        /// <summary>
        /// TeachClass and ClassSet are two separate sets with separate caches.
        /// </summary>
        public ObjectSet<TeachClass> TeachClass
        {
            get
            {
                if ((_TeachClass == null))
                {
                    _TeachClass = base.CreateObjectSet<TeachClass>("TeachClass");
                }
                return _TeachClass;
            }
        }
        private ObjectSet<TeachClass> _TeachClass;
    
        /// <summary>
        /// Teacher queries run on the context's connection and return tracked Teacher objects.
        /// </summary>
        public ObjectSet<Teacher> Teacher
        {
            get
            {
                if ((_Teacher == null))
                {
                    _Teacher = base.CreateObjectSet<Teacher>("Teacher");
                }
                return _Teacher;
            }
        }
        private ObjectSet<Teacher> _Teacher;
    
        /// <summary>
        /// TeachExer begins the TeachExer sets, each created only on its own first read.
        /// </summary>
        public ObjectSet<TeachExer> TeachExer
        {
            get
            {
                if ((_TeachExer == null))
                {
                    _TeachExer = base.CreateObjectSet<TeachExer>("TeachExer");
                }
                return _TeachExer;
            }
        }
        private ObjectSet<TeachExer> _TeachExer;
    
        /// <summary>
        /// TeachExerClass is looked up by its exact string and is separate from TeachClass.
        /// </summary>
        public ObjectSet<TeachExerClass> TeachExerClass
        {
            get
            {
                if ((_TeachExerClass == null))
                {
                    _TeachExerClass = base.CreateObjectSet<TeachExerClass>("TeachExerClass");
                }
                return _TeachExerClass;
            }
        }
        private ObjectSet<TeachExerClass> _TeachExerClass;
    
        /// <summary>
        /// TeachExerSection is cached in its own field and is separate from the other section sets.
        /// </summary>
        public ObjectSet<TeachExerSection> TeachExerSection
        {
            get
            {
                if ((_TeachExerSection == null))
                {
                    _TeachExerSection = base.CreateObjectSet<TeachExerSection>("TeachExerSection");
                }
                return _TeachExerSection;
            }
        }
        private ObjectSet<TeachExerSection> _TeachExerSection;
    
        /// <summary>
        /// TeachExerTheme queries are deferred until they are enumerated.
        /// </summary>
        public ObjectSet<TeachExerTheme> TeachExerTheme
        {
            get
            {
                if ((_TeachExerTheme == null))
                {
                    _TeachExerTheme = base.CreateObjectSet<TeachExerTheme>("TeachExerTheme");
                }
                return _TeachExerTheme;
            }
        }
        private ObjectSet<TeachExerTheme> _TeachExerTheme;
    
        /// <summary>
        /// The string Terms is plural, matching the type argument.
        /// </summary>
        public ObjectSet<Terms> Terms
        {
            get
            {
                if ((_Terms == null))
                {
                    _Terms = base.CreateObjectSet<Terms>("Terms");
                }
                return _Terms;
            }
        }
        private ObjectSet<Terms> _Terms;
    
        /// <summary>
        /// The set name is spelled TheachExerCategory in the model. The spelling must be kept in
        /// both the property and the string, or the set lookup fails.
        /// </summary>
        public ObjectSet<TheachExerCategory> TheachExerCategory
        {
            // Apart from its spelling, this getter behaves the same as the others.
            get
            {
                if ((_TheachExerCategory == null))
                {
                    _TheachExerCategory = base.CreateObjectSet<TheachExerCategory>("TheachExerCategory");
                }
                return _TheachExerCategory;
            }
        }
        private ObjectSet<TheachExerCategory> _TheachExerCategory;
    
        /// <summary>
        /// Theme, ThemeType, ThemeWord and ThemeWordType are four separate sets with their own
        /// caches.
        /// </summary>
        public ObjectSet<Theme> Theme
        {
            get
            {
                if ((_Theme == null))
                {
                    _Theme = base.CreateObjectSet<Theme>("Theme");
                }
                return _Theme;
            }
        }
        private ObjectSet<Theme> _Theme;
    
        /// <summary>
        /// ThemeType rows used as lookup data can be read with NoTracking so they are not kept in
        /// the context.
        /// </summary>
        public ObjectSet<ThemeType> ThemeType
        {
            get
            {
                if ((_ThemeType == null))
                {
                    _ThemeType = base.CreateObjectSet<ThemeType>("ThemeType");
                }
                return _ThemeType;
            }
        }
        private ObjectSet<ThemeType> _ThemeType;
    
        /// <summary>
        /// ThemeWord and TopicWord are separate sets, and a ThemeWord object cannot be added under
        /// TopicWord.
        /// </summary>
        public ObjectSet<ThemeWord> ThemeWord
        {
            get
            {
                if ((_ThemeWord == null))
                {
                    _ThemeWord = base.CreateObjectSet<ThemeWord>("ThemeWord");
                }
                return _ThemeWord;
            }
        }
        private ObjectSet<ThemeWord> _ThemeWord;
    
        /// <summary>
        /// ThemeWordType objects keep their identity within this context, so a repeated lookup by
        /// key returns the same object.
        /// </summary>
        public ObjectSet<ThemeWordType> ThemeWordType
        {
            get
            {
                if ((_ThemeWordType == null))
                {
                    _ThemeWordType = base.CreateObjectSet<ThemeWordType>("ThemeWordType");
                }
                return _ThemeWordType;
            }
        }
        private ObjectSet<ThemeWordType> _ThemeWordType;
    
        /// <summary>
        /// Titlelist keeps its lower-case l in the string exactly as written.
        /// </summary>
        public ObjectSet<Titlelist> Titlelist
        {
            get
            {
                if ((_Titlelist == null))
                {
                    _Titlelist = base.CreateObjectSet<Titlelist>("Titlelist");
                }
                return _Titlelist;
            }
        }
        private ObjectSet<Titlelist> _Titlelist;
    
        /// <summary>
        /// ToBe is looked up by that exact string.
        /// </summary>
        public ObjectSet<ToBe> ToBe
        {
            get
            {
                if ((_ToBe == null))
                {
                    _ToBe = base.CreateObjectSet<ToBe>("ToBe");
                }
                return _ToBe;
            }
        }
        private ObjectSet<ToBe> _ToBe;
    
        /// <summary>
        /// TokenConvertWord and TokenSrcWord are separate sets, each created on its own first read.
        /// </summary>
        public ObjectSet<TokenConvertWord> TokenConvertWord
        {
            get
            {
                if ((_TokenConvertWord == null))
                {
                    _TokenConvertWord = base.CreateObjectSet<TokenConvertWord>("TokenConvertWord");
                }
                return _TokenConvertWord;
            }
        }
        private ObjectSet<TokenConvertWord> _TokenConvertWord;
    
        /// <summary>
        /// TokenSrcWord queries can be paged with OrderBy, then Skip and Take.
        /// </summary>
        public ObjectSet<TokenSrcWord> TokenSrcWord
        {
            get
            {
                if ((_TokenSrcWord == null))
                {
                    _TokenSrcWord = base.CreateObjectSet<TokenSrcWord>("TokenSrcWord");
                }
                return _TokenSrcWord;
            }
        }
        private ObjectSet<TokenSrcWord> _TokenSrcWord;
    
        /// <summary>
        /// TopicWord rows loaded here are tracked, and deleting one uses DeleteObject on this set.
        /// </summary>
        public ObjectSet<TopicWord> TopicWord
        {
            get
            {
                if ((_TopicWord == null))
                {
                    _TopicWord = base.CreateObjectSet<TopicWord>("TopicWord");
                }
                return _TopicWord;
            }
        }
        private ObjectSet<TopicWord> _TopicWord;
    
        /// <summary>
        /// TopicWordType is cached from its first read until the context is disposed.
        /// </summary>
        public ObjectSet<TopicWordType> TopicWordType
        {
            get
            {
                if ((_TopicWordType == null))
                {
                    _TopicWordType = base.CreateObjectSet<TopicWordType>("TopicWordType");
                }
                return _TopicWordType;
            }
        }
        private ObjectSet<TopicWordType> _TopicWordType;
    
        /// <summary>
        /// TypePercent rows can be aggregated in the database with Sum or Average over this set.
        /// </summary>
        public ObjectSet<TypePercent> TypePercent
        {
            get
            {
                if ((_TypePercent == null))
                {
                    _TypePercent = base.CreateObjectSet<TypePercent>("TypePercent");
                }
                return _TypePercent;
            }
        }
        private ObjectSet<TypePercent> _TypePercent;
    
        /// <summary>
        /// UpFile is a separate set from ExerFile and StuExerFile.
        /// </summary>
        public ObjectSet<UpFile> UpFile
        {
            get
            {
                if ((_UpFile == null))
                {
                    _UpFile = base.CreateObjectSet<UpFile>("UpFile");
                }
                return _UpFile;
            }
        }
        private ObjectSet<UpFile> _UpFile;
    
        /// <summary>
        /// UserCheckType objects are built from the rows of the UserCheckType set.
        /// </summary>
        public ObjectSet<UserCheckType> UserCheckType
        {
            get
            {
                if ((_UserCheckType == null))
                {
                    _UserCheckType = base.CreateObjectSet<UserCheckType>("UserCheckType");
                }
                return _UserCheckType;
            }
        }
        private ObjectSet<UserCheckType> _UserCheckType;
    
        /// <summary>
        /// Vague is looked up by its exact string.
        /// </summary>
        public ObjectSet<Vague> Vague
        {
            get
            {
                if ((_Vague == null))
                {
                    _Vague = base.CreateObjectSet<Vague>("Vague");
                }
                return _Vague;
            }
        }
        private ObjectSet<Vague> _Vague;
    
        /// <summary>
        /// Weeklys keeps the trailing s in both the string and the type argument.
        /// </summary>
        public ObjectSet<Weeklys> Weeklys
        {
            get
            {
                if ((_Weeklys == null))
                {
                    _Weeklys = base.CreateObjectSet<Weeklys>("Weeklys");
                }
                return _Weeklys;
            }
        }
        private ObjectSet<Weeklys> _Weeklys;
    
        /// <summary>
        /// WordAcronymLib begins the sets whose names start with Word, and each is created only on
        /// its own first read.
        /// </summary>
        public ObjectSet<WordAcronymLib> WordAcronymLib
        {
            get
            {
                if ((_WordAcronymLib == null))
                {
                    _WordAcronymLib = base.CreateObjectSet<WordAcronymLib>("WordAcronymLib");
                }
                return _WordAcronymLib;
            }
        }
        private ObjectSet<WordAcronymLib> _WordAcronymLib;
    
        /// <summary>
        /// WordConjunction and WordConjunctionType are separate sets with separate caches.
        /// </summary>
        public ObjectSet<WordConjunction> WordConjunction
        {
            get
            {
                if ((_WordConjunction == null))
                {
                    _WordConjunction = base.CreateObjectSet<WordConjunction>("WordConjunction");
                }
                return _WordConjunction;
            }
        }
        private ObjectSet<WordConjunction> _WordConjunction;
    
        /// <summary>
        /// WordConjunctionType results are tracked unless NoTracking is set.
        /// </summary>
        public ObjectSet<WordConjunctionType> WordConjunctionType
        {
            get
            {
                if ((_WordConjunctionType == null))
                {
                    _WordConjunctionType = base.CreateObjectSet<WordConjunctionType>("WordConjunctionType");
                }
                return _WordConjunctionType;
            }
        }
        private ObjectSet<WordConjunctionType> _WordConjunctionType;
    
        /// <summary>
        /// WordDeformationRule rows loaded once are reused by identity within this context.
        /// </summary>
        public ObjectSet<WordDeformationRule> WordDeformationRule
        {
            get
            {
                if ((_WordDeformationRule == null))
                {
                    _WordDeformationRule = base.CreateObjectSet<WordDeformationRule>("WordDeformationRule");
                }
                return _WordDeformationRule;
            }
        }
        private ObjectSet<WordDeformationRule> _WordDeformationRule;
    
        /// <summary>
        /// A Where on a string column of WordDict, when built before enumeration, becomes part of
        /// the database query.
        /// </summary>
        public ObjectSet<WordDict> WordDict
        {
            get
            {
                if ((_WordDict == null))
                {
                    _WordDict = base.CreateObjectSet<WordDict>("WordDict");
                }
                return _WordDict;
            }
        }
        private ObjectSet<WordDict> _WordDict;
    
        /// <summary>
        /// WordGroup, WordGroupMeaning and WordGroupType are three separate sets.
        /// </summary>
        public ObjectSet<WordGroup> WordGroup
        {
            get
            {
                if ((_WordGroup == null))
                {
                    _WordGroup = base.CreateObjectSet<WordGroup>("WordGroup");
                }
                return _WordGroup;
            }
        }
        private ObjectSet<WordGroup> _WordGroup;
    
        /// <summary>
        /// WordGroupMeaning and WordMeaning are separate sets, and neither query returns rows of
        /// the other.
        /// </summary>
        public ObjectSet<WordGroupMeaning> WordGroupMeaning
        {
            get
            {
                if ((_WordGroupMeaning == null))
                {
                    _WordGroupMeaning = base.CreateObjectSet<WordGroupMeaning>("WordGroupMeaning");
                }
                return _WordGroupMeaning;
            }
        }
        private ObjectSet<WordGroupMeaning> _WordGroupMeaning;
    
        /// <summary>
        /// WordGroupType is cached in its own field.
        /// </summary>
        public ObjectSet<WordGroupType> WordGroupType
        {
            get
            {
                if ((_WordGroupType == null))
                {
                    _WordGroupType = base.CreateObjectSet<WordGroupType>("WordGroupType");
                }
                return _WordGroupType;
            }
        }
        private ObjectSet<WordGroupType> _WordGroupType;
    
        /// <summary>
        /// WordLevel rows used as a lookup list can be loaded once with ToList and reused.
        /// </summary>
        public ObjectSet<WordLevel> WordLevel
        {
            get
            {
                if ((_WordLevel == null))
                {
                    _WordLevel = base.CreateObjectSet<WordLevel>("WordLevel");
                }
                return _WordLevel;
            }
        }
        private ObjectSet<WordLevel> _WordLevel;
    
        /// <summary>
        /// WordMeaning objects edited after loading are written as updates by SaveChanges.
        /// </summary>
        public ObjectSet<WordMeaning> WordMeaning
        {
            get
            {
                if ((_WordMeaning == null))
                {
                    _WordMeaning = base.CreateObjectSet<WordMeaning>("WordMeaning");
                }
                return _WordMeaning;
            }
        }
        private ObjectSet<WordMeaning> _WordMeaning;
    
        /// <summary>
        /// WordMem is looked up by its exact string.
        /// </summary>
        public ObjectSet<WordMem> WordMem
        {
            get
            {
                if ((_WordMem == null))
                {
                    _WordMem = base.CreateObjectSet<WordMem>("WordMem");
                }
                return _WordMem;
            }
        }
        private ObjectSet<WordMem> _WordMem;
    
        /// <summary>
        /// WordNearAntonymLib queries are deferred until enumeration.
        /// </summary>
        public ObjectSet<WordNearAntonymLib> WordNearAntonymLib
        {
            get
            {
                if ((_WordNearAntonymLib == null))
                {
                    _WordNearAntonymLib = base.CreateObjectSet<WordNearAntonymLib>("WordNearAntonymLib");
                }
                return _WordNearAntonymLib;
            }
        }
        private ObjectSet<WordNearAntonymLib> _WordNearAntonymLib;
    
        /// <summary>
        /// WordPhrase and WordGroup are separate sets.
        /// </summary>
        public ObjectSet<WordPhrase> WordPhrase
        {
            get
            {
                if ((_WordPhrase == null))
                {
                    _WordPhrase = base.CreateObjectSet<WordPhrase>("WordPhrase");
                }
                return _WordPhrase;
            }
        }
        private ObjectSet<WordPhrase> _WordPhrase;
    
        /// <summary>
        /// WordShape is cached from its first read.
        /// </summary>
        public ObjectSet<WordShape> WordShape
        {
            get
            {
                if ((_WordShape == null))
                {
                    _WordShape = base.CreateObjectSet<WordShape>("WordShape");
                }
                return _WordShape;
            }
        }
        private ObjectSet<WordShape> _WordShape;
    
        /// <summary>
        /// WordTypes keeps the plural form in its string.
        /// </summary>
        public ObjectSet<WordTypes> WordTypes
        {
            get
            {
                if ((_WordTypes == null))
                {
                    _WordTypes = base.CreateObjectSet<WordTypes>("WordTypes");
                }
                return _WordTypes;
            }
        }
        private ObjectSet<WordTypes> _WordTypes;
    
        /// <summary>
        /// WordUsageLib rows can be deleted through DeleteObject on this set.
        /// </summary>
        public ObjectSet<WordUsageLib> WordUsageLib
        {
            get
            {
                if ((_WordUsageLib == null))
                {
                    _WordUsageLib = base.CreateObjectSet<WordUsageLib>("WordUsageLib");
                }
                return _WordUsageLib;
            }
        }
        private ObjectSet<WordUsageLib> _WordUsageLib;

        /// <summary>
        /// WordUserMarkHistory is a separate set, and no other member of this class writes to it.
        /// </summary>
        public ObjectSet<WordUserMarkHistory> WordUserMarkHistory
        {
            get
            {
                if ((_WordUserMarkHistory == null))
                {
                    _WordUserMarkHistory = base.CreateObjectSet<WordUserMarkHistory>("WordUserMarkHistory");
                }
                return _WordUserMarkHistory;
            }
        }
        private ObjectSet<WordUserMarkHistory> _WordUserMarkHistory;
    
        /// <summary>
        /// WriteFormat begins the Write sets, each created only on its own first read.
        /// </summary>
        public ObjectSet<WriteFormat> WriteFormat
        {
            get
            {
                if ((_WriteFormat == null))
                {
                    _WriteFormat = base.CreateObjectSet<WriteFormat>("WriteFormat");
                }
                return _WriteFormat;
            }
        }
        private ObjectSet<WriteFormat> _WriteFormat;
    
        /// <summary>
        /// WriteKnowledge objects are tracked by this context once they are loaded.
        /// </summary>
        public ObjectSet<WriteKnowledge> WriteKnowledge
        {
            get
            {
                if ((_WriteKnowledge == null))
                {
                    _WriteKnowledge = base.CreateObjectSet<WriteKnowledge>("WriteKnowledge");
                }
                return _WriteKnowledge;
            }
        }
        private ObjectSet<WriteKnowledge> _WriteKnowledge;
    
        /// <summary>
        /// WriteModel, SentMarkModel and EntireMarkModel are separate sets.
        /// </summary>
        public ObjectSet<WriteModel> WriteModel
        {
            get
            {
                if ((_WriteModel == null))
                {
                    _WriteModel = base.CreateObjectSet<WriteModel>("WriteModel");
                }
                return _WriteModel;
            }
        }
        private ObjectSet<WriteModel> _WriteModel;
    
        /// <summary>
        /// WriteSkill is the last set property, and the AddTo methods that follow use the same set
        /// strings.
        /// </summary>
        public ObjectSet<WriteSkill> WriteSkill
        {
            get
            {
                if ((_WriteSkill == null))
                {
                    _WriteSkill = base.CreateObjectSet<WriteSkill>("WriteSkill");
                }
                return _WriteSkill;
            }
        }
        private ObjectSet<WriteSkill> _WriteSkill;

        /// <summary>
        /// Every AddTo method below has the same behaviour. AddObject attaches the entity in the
        /// Added state under the named entity set. It is inserted only when SaveChanges runs on
        /// this same context. The entity set name must match the one used by the corresponding
        /// property. Adding an entity that is already tracked by this or another context makes the
        /// call throw. Passing null also throws.
        /// </summary>
        public void AddToAbbrev(Abbrev abbrev)
        {
            // The entity set string must stay in step with the Abbrev property's set name, because
            // both refer to the same table.
            base.AddObject("Abbrev", abbrev);
        }

        /// <summary>
        /// Queues the Abst as Added. Nothing is inserted until SaveChanges runs on this context,
        /// and disposing the context first discards it.
        /// </summary>
        public void AddToAbst(Abst abst)
        {
            base.AddObject("Abst", abst);
        }

        /// <summary>
        /// The parameter type fixes the entity type at compile time, but the string must still name
        /// the set of that type or AddObject throws.
        /// </summary>
        public void AddToArticleType(ArticleType articleType)
        {
            base.AddObject("ArticleType", articleType);
        }

        /// <summary>
        /// Calling AddObject on the ArticleWord set property has the same effect as this method.
        /// </summary>
        public void AddToArticleWord(ArticleWord articleWord)
        {
            base.AddObject("ArticleWord", articleWord);
        }

        /// <summary>
        /// The lower-case name must match the block set exactly.
        /// </summary>
        public void AddToblock(block block)
        {
            // Until SaveChanges, the new block shows up only as an Added entry in the
            // ObjectStateManager, not in queries over the set.
            base.AddObject("block", block);
        }

        /// <summary>
        /// SaveChanges wraps all pending inserts in one transaction by default, so a failing Blog
        /// insert rolls back the others queued with it.
        /// </summary>
        public void AddToBlog(Blog blog)
        {
            base.AddObject("Blog", blog);
        }

        /// <summary>
        /// If SaveChanges throws, this entity stays in the Added state, and a later SaveChanges
        /// tries the insert again.
        /// </summary>
        public void AddToBlogAttention(BlogAttention blogAttention)
        {
            base.AddObject("BlogAttention", blogAttention);
        }

        /// <summary>
        /// Calling Detach on the entity before SaveChanges removes the pending insert from the
        /// context.
        /// </summary>
        public void AddToBlogCategory(BlogCategory blogCategory)
        {
            base.AddObject("BlogCategory", blogCategory);
        }

        /// <summary>
        /// After a successful save the BlogMsg moves to Unchanged, and later edits to it are sent
        /// as updates.
        /// </summary>
        public void AddToBlogMsg(BlogMsg blogMsg)
        {
            base.AddObject("BlogMsg", blogMsg);
        }

        /// <summary>
        /// No validation happens here. Database constraints are checked during SaveChanges, and a
        /// violation surfaces there as an UpdateException.
        /// </summary>
        public void AddToBlogReadInfo(BlogReadInfo blogReadInfo)
        {
            base.AddObject("BlogReadInfo", blogReadInfo);
        }

        /// <summary>
        /// Several replies queued before one SaveChanges are written as separate insert statements
        /// within the same transaction.
        /// </summary>
        public void AddToBlogReply(BlogReply blogReply)
        {
            base.AddObject("BlogReply", blogReply);
        }

        /// <summary>
        /// This method does not call SaveChanges, so the caller decides when the queued Category is
        /// written.
        /// </summary>
        public void AddToCategory(Category category)
        {
            base.AddObject("Category", category);
        }

        /// <summary>
        /// The string Chat must match the Chat property's set name, because both address the same
        /// entity set.
        /// </summary>
        public void AddToChat(Chat chat)
        {
            base.AddObject("Chat", chat);
        }

        /// <summary>
        /// A ChatMsg queued here is not returned by a query over ChatMsg until the insert has been
        /// saved.
        /// </summary>
        public void AddToChatMsg(ChatMsg chatMsg)
        {
            base.AddObject("ChatMsg", chatMsg);
        }

        /// <summary>
        /// The entity is tracked from this call on, so changes made to it before SaveChanges are
        /// included in the insert.
        /// </summary>
        public void AddToChineseStyleEn(ChineseStyleEn chineseStyleEn)
        {
            base.AddObject("ChineseStyleEn", chineseStyleEn);
        }

        /// <summary>
        /// Until the save, calling GetObjectStateEntries with EntityState.Added on the
        /// ObjectStateManager lists this ClassSet.
        /// </summary>
        public void AddToClassSet(ClassSet classSet)
        {
            base.AddObject("ClassSet", classSet);
        }

        /// <summary>
        /// A failing SaveChanges leaves this ClauseExample queued, so it has to be detached or
        /// corrected before the next attempt.
        /// </summary>
        public void AddToClauseExample(ClauseExample clauseExample)
        {
            base.AddObject("ClauseExample", clauseExample);
        }

        /// <summary>
        /// Same effect as calling AddObject on the ClauseSentType set property.
        /// </summary>
        public void AddToClauseSentType(ClauseSentType clauseSentType)
        {
            base.AddObject("ClauseSentType", clauseSentType);
        }

        /// <summary>
        /// Inserts for this set and any other queued sets go out together in the next SaveChanges.
        /// </summary>
        public void AddToClauseSentWord(ClauseSentWord clauseSentWord)
        {
            base.AddObject("ClauseSentWord", clauseSentWord);
        }

        /// <summary>
        /// If the string did not name a set of type ConfusedWordLib, AddObject would throw
        /// InvalidOperationException.
        /// </summary>
        public void AddToConfusedWordLib(ConfusedWordLib confusedWordLib)
        {
            base.AddObject("ConfusedWordLib", confusedWordLib);
        }

        /// <summary>
        /// Only queued here. The database sees this row after SaveChanges commits.
        /// </summary>
        public void AddToConfusedWordMean(ConfusedWordMean confusedWordMean)
        {
            base.AddObject("ConfusedWordMean", confusedWordMean);
        }

        /// <summary>
        /// After SaveChanges succeeds, any values the database generated for the Connective are
        /// copied back onto the object.
        /// </summary>
        public void AddToConnective(Connective connective)
        {
            base.AddObject("Connective", connective);
        }

        /// <summary>
        /// Detach removes this pending ConnectiveType if the caller decides not to save it.
        /// </summary>
        public void AddToConnectiveType(ConnectiveType connectiveType)
        {
            base.AddObject("ConnectiveType", connectiveType);
        }

        /// <summary>
        /// The new CourseWare joins the same unit of work as every other change tracked by this
        /// context.
        /// </summary>
        public void AddToCourseWare(CourseWare courseWare)
        {
            base.AddObject("CourseWare", courseWare);
        }

        /// <summary>
        /// Same effect as AddObject on the cached CourseWareType set.
        /// </summary>
        public void AddToCourseWareType(CourseWareType courseWareType)
        {
            base.AddObject("CourseWareType", courseWareType);
        }

        /// <summary>
        /// A Department queued here and then passed to DeleteObject before saving is simply
        /// dropped, and no statement is sent.
        /// </summary>
        public void AddToDepartment(Department department)
        {
            base.AddObject("Department", department);
        }

        /// <summary>
        /// The lower-case name must match the dtproperties set exactly.
        /// </summary>
        public void AddTodtproperties(dtproperties dtproperties)
        {
            // Queued as Added and written on the next SaveChanges.
            base.AddObject("dtproperties", dtproperties);
        }

        /// <summary>
        /// Inserted in the SaveChanges transaction together with every other pending change.
        /// </summary>
        public void AddToEndowed(Endowed endowed)
        {
            base.AddObject("Endowed", endowed);
        }

        /// <summary>
        /// Not visible to queries over EntireMarkModel until it is saved.
        /// </summary>
        public void AddToEntireMarkModel(EntireMarkModel entireMarkModel)
        {
            base.AddObject("EntireMarkModel", entireMarkModel);
        }

        /// <summary>
        /// Related records attached to the essay through navigation properties are added along with
        /// it when it is new. They are all written in one SaveChanges call.
        /// </summary>
        public void AddToEssay(Essay essay)
        {
            // This call only changes tracked state. No connection is opened until SaveChanges
            // runs.
            base.AddObject("Essay", essay);
        }

        /// <summary>
        /// Database constraint failures for this row surface during SaveChanges, not here.
        /// </summary>
        public void AddToEtmGdline(EtmGdline etmGdline)
        {
            base.AddObject("EtmGdline", etmGdline);
        }

        /// <summary>
        /// The string keeps the model's spelling ExamArtitle, the same as the property.
        /// </summary>
        public void AddToExamArtitle(ExamArtitle examArtitle)
        {
            base.AddObject("ExamArtitle", examArtitle);
        }

        /// <summary>
        /// After a successful save, later changes to this object are sent as updates.
        /// </summary>
        public void AddToExamOnlineSetting(ExamOnlineSetting examOnlineSetting)
        {
            base.AddObject("ExamOnlineSetting", examOnlineSetting);
        }

        /// <summary>
        /// If SaveChanges fails, the ExamQuestion stays Added and is tried again on the next save.
        /// </summary>
        public void AddToExamQuestion(ExamQuestion examQuestion)
        {
            base.AddObject("ExamQuestion", examQuestion);
        }

        /// <summary>
        /// Same effect as AddObject on the ExamQuestionSection set property.
        /// </summary>
        public void AddToExamQuestionSection(ExamQuestionSection examQuestionSection)
        {
            base.AddObject("ExamQuestionSection", examQuestionSection);
        }

        /// <summary>
        /// Only queued here, and SaveChanges writes it.
        /// </summary>
        public void AddToExends(Exends exends)
        {
            base.AddObject("Exends", exends);
        }

        /// <summary>
        /// The insert waits for SaveChanges, and disposing the context first discards it.
        /// </summary>
        public void AddToExerFile(ExerFile exerFile)
        {
            base.AddObject("ExerFile", exerFile);
        }

        /// <summary>
        /// Keywords queued before one SaveChanges are inserted together within one transaction.
        /// </summary>
        public void AddToExerKeyWord(ExerKeyWord exerKeyWord)
        {
            base.AddObject("ExerKeyWord", exerKeyWord);
        }

        /// <summary>
        /// The parameter must be an ExerNorm, and the string must name the ExerNorm set.
        /// </summary>
        public void AddToExerNorm(ExerNorm exerNorm)
        {
            base.AddObject("ExerNorm", exerNorm);
        }

        /// <summary>
        /// Until saved, the ExerNotice exists only as an Added entry in the ObjectStateManager.
        /// </summary>
        public void AddToExerNotice(ExerNotice exerNotice)
        {
            base.AddObject("ExerNotice", exerNotice);
        }

        /// <summary>
        /// Detach undoes this call if it is used before SaveChanges.
        /// </summary>
        public void AddToFamousSaying(FamousSaying famousSaying)
        {
            base.AddObject("FamousSaying", famousSaying);
        }

        /// <summary>
        /// A FavoriteDetail queued here goes into the same transaction as any FavoriteFold queued
        /// in the same unit of work.
        /// </summary>
        public void AddToFavoriteDetail(FavoriteDetail favoriteDetail)
        {
            base.AddObject("FavoriteDetail", favoriteDetail);
        }

        /// <summary>
        /// After SaveChanges succeeds, the entity becomes Unchanged.
        /// </summary>
        public void AddToFavoriteFold(FavoriteFold favoriteFold)
        {
            base.AddObject("FavoriteFold", favoriteFold);
        }

        /// <summary>
        /// Same effect as AddObject on the FileType set property.
        /// </summary>
        public void AddToFileType(FileType fileType)
        {
            base.AddObject("FileType", fileType);
        }

        /// <summary>
        /// Queued for insert into the Function set on the next SaveChanges.
        /// </summary>
        public void AddToFunction(Function function)
        {
            base.AddObject("Function", function);
        }

        /// <summary>
        /// A database constraint violation for this row shows up as an UpdateException from
        /// SaveChanges.
        /// </summary>
        public void AddToFunctionType(FunctionType functionType)
        {
            base.AddObject("FunctionType", functionType);
        }

        /// <summary>
        /// Not returned by queries over FunctionWord until it is saved.
        /// </summary>
        public void AddToFunctionWord(FunctionWord functionWord)
        {
            base.AddObject("FunctionWord", functionWord);
        }

        /// <summary>
        /// Calling DeleteObject on this entity before saving cancels the insert.
        /// </summary>
        public void AddToFunctionWordType(FunctionWordType functionWordType)
        {
            base.AddObject("FunctionWordType", functionWordType);
        }

        /// <summary>
        /// Inserted only when SaveChanges runs on this same context.
        /// </summary>
        public void AddToFunTheme(FunTheme funTheme)
        {
            base.AddObject("FunTheme", funTheme);
        }

        /// <summary>
        /// The string matches the Indepro property's set name.
        /// </summary>
        public void AddToIndepro(Indepro indepro)
        {
            base.AddObject("Indepro", indepro);
        }

        /// <summary>
        /// If SaveChanges fails, the entity stays queued for the next attempt.
        /// </summary>
        public void AddToInterrogative(Interrogative interrogative)
        {
            base.AddObject("Interrogative", interrogative);
        }

        /// <summary>
        /// Same effect as calling AddObject on the IrRegularityWord set.
        /// </summary>
        public void AddToIrRegularityWord(IrRegularityWord irRegularityWord)
        {
            base.AddObject("IrRegularityWord", irRegularityWord);
        }

        /// <summary>
        /// The lower-case name must match the kind set exactly.
        /// </summary>
        public void AddTokind(kind kind)
        {
            // Queued as Added, and the insert happens on SaveChanges.
            base.AddObject("kind", kind);
        }

        /// <summary>
        /// The MarkingTemplate is tracked from here on, so edits made before the save end up in the
        /// insert.
        /// </summary>
        public void AddToMarkingTemplate(MarkingTemplate markingTemplate)
        {
            base.AddObject("MarkingTemplate", markingTemplate);
        }

        /// <summary>
        /// Queued for the next SaveChanges and written inside its transaction.
        /// </summary>
        public void AddToNeg(Neg neg)
        {
            base.AddObject("Neg", neg);
        }

        /// <summary>
        /// The OnlineUser row exists in the database only after SaveChanges commits.
        /// </summary>
        public void AddToOnlineUser(OnlineUser onlineUser)
        {
            base.AddObject("OnlineUser", onlineUser);
        }

        /// <summary>
        /// Adds to PatternSent, not SentPattern. The set string decides which set receives the row.
        /// </summary>
        public void AddToPatternSent(PatternSent patternSent)
        {
            base.AddObject("PatternSent", patternSent);
        }

        /// <summary>
        /// Same effect as AddObject on the Personpro set property.
        /// </summary>
        public void AddToPersonpro(Personpro personpro)
        {
            base.AddObject("Personpro", personpro);
        }

        /// <summary>
        /// Detach removes the pending insert.
        /// </summary>
        public void AddToPreposition(Preposition preposition)
        {
            base.AddObject("Preposition", preposition);
        }

        /// <summary>
        /// Inserted together with the other pending changes by one SaveChanges.
        /// </summary>
        public void AddToPronoun(Pronoun pronoun)
        {
            base.AddObject("Pronoun", pronoun);
        }

        /// <summary>
        /// No database work happens in this call.
        /// </summary>
        public void AddToProofContent(ProofContent proofContent)
        {
            base.AddObject("ProofContent", proofContent);
        }

        /// <summary>
        /// After a successful save the Proverb becomes Unchanged.
        /// </summary>
        public void AddToProverb(Proverb proverb)
        {
            base.AddObject("Proverb", proverb);
        }

        /// <summary>
        /// A failing save leaves it in the Added state.
        /// </summary>
        public void AddToProverbType(ProverbType proverbType)
        {
            base.AddObject("ProverbType", proverbType);
        }

        /// <summary>
        /// Not visible in Province queries until it is saved.
        /// </summary>
        public void AddToProvince(Province province)
        {
            base.AddObject("Province", province);
        }

        /// <summary>
        /// This adds to the Punctuation set, not Punctuations.
        /// </summary>
        public void AddToPunctuation(Punctuation punctuation)
        {
            // The string is singular, matching the set whose type is Punctuation.
            base.AddObject("Punctuation", punctuation);
        }

        /// <summary>
        /// This adds to the Punctuations set, not Punctuation.
        /// </summary>
        public void AddToPunctuations(Punctuations punctuations)
        {
            // The string is plural, matching the set whose type is Punctuations.
            base.AddObject("Punctuations", punctuations);
        }

        /// <summary>
        /// Only queued here, and SaveChanges writes it.
        /// </summary>
        public void AddToQQInfo(QQInfo qQInfo)
        {
            base.AddObject("QQInfo", qQInfo);
        }

        /// <summary>
        /// Adds to Question, not ExamQuestion.
        /// </summary>
        public void AddToQuestion(Question question)
        {
            base.AddObject("Question", question);
        }

        /// <summary>
        /// Same effect as AddObject on the RefDoc set property.
        /// </summary>
        public void AddToRefDoc(RefDoc refDoc)
        {
            base.AddObject("RefDoc", refDoc);
        }

        /// <summary>
        /// The lower-case name must match the replylist set exactly.
        /// </summary>
        public void AddToreplylist(replylist replylist)
        {
            // Queued as Added until SaveChanges.
            base.AddObject("replylist", replylist);
        }

        /// <summary>
        /// Role inserts go into the same SaveChanges transaction as the other changes.
        /// </summary>
        public void AddToRole(Role role)
        {
            base.AddObject("Role", role);
        }

        /// <summary>
        /// The SelfExer is tracked from this call, so edits made before saving are part of the
        /// insert.
        /// </summary>
        public void AddToSelfExer(SelfExer selfExer)
        {
            base.AddObject("SelfExer", selfExer);
        }

        /// <summary>
        /// Detach undoes this call before the save.
        /// </summary>
        public void AddToSelfExerCategory(SelfExerCategory selfExerCategory)
        {
            base.AddObject("SelfExerCategory", selfExerCategory);
        }

        /// <summary>
        /// A failing SaveChanges leaves the SelfExerContent queued.
        /// </summary>
        public void AddToSelfExerContent(SelfExerContent selfExerContent)
        {
            base.AddObject("SelfExerContent", selfExerContent);
        }

        /// <summary>
        /// Queued as Added and saved by the next SaveChanges, in the same transaction as the other
        /// pending changes.
        /// </summary>
        public void AddToSelfExerContentHistory(SelfExerContentHistory selfExerContentHistory)
        {
            base.AddObject("SelfExerContentHistory", selfExerContentHistory);
        }

        /// <summary>
        /// Adds to SelfExerContentSection, not SelfExerSection.
        /// </summary>
        public void AddToSelfExerContentSection(SelfExerContentSection selfExerContentSection)
        {
            base.AddObject("SelfExerContentSection", selfExerContentSection);
        }

        /// <summary>
        /// Same effect as AddObject on the SelfExerSection set.
        /// </summary>
        public void AddToSelfExerSection(SelfExerSection selfExerSection)
        {
            base.AddObject("SelfExerSection", selfExerSection);
        }

        /// <summary>
        /// Not returned by queries until it is saved.
        /// </summary>
        public void AddToSelfExerTheme(SelfExerTheme selfExerTheme)
        {
            base.AddObject("SelfExerTheme", selfExerTheme);
        }

        /// <summary>
        /// Only queued here, and SaveChanges writes it.
        /// </summary>
        public void AddToSentComment(SentComment sentComment)
        {
            base.AddObject("SentComment", sentComment);
        }

        /// <summary>
        /// Constraint errors for this row appear during SaveChanges as an UpdateException.
        /// </summary>
        public void AddToSentErrorLib(SentErrorLib sentErrorLib)
        {
            base.AddObject("SentErrorLib", sentErrorLib);
        }

        /// <summary>
        /// After saving, the SentLib becomes Unchanged.
        /// </summary>
        public void AddToSentLib(SentLib sentLib)
        {
            base.AddObject("SentLib", sentLib);
        }

        /// <summary>
        /// Detach cancels this if it is used before the save.
        /// </summary>
        public void AddToSentLibIndex(SentLibIndex sentLibIndex)
        {
            base.AddObject("SentLibIndex", sentLibIndex);
        }

        /// <summary>
        /// Inserted on the next SaveChanges.
        /// </summary>
        public void AddToSentLibType(SentLibType sentLibType)
        {
            base.AddObject("SentLibType", sentLibType);
        }

        /// <summary>
        /// Same effect as AddObject on the SentMarkModel set.
        /// </summary>
        public void AddToSentMarkModel(SentMarkModel sentMarkModel)
        {
            base.AddObject("SentMarkModel", sentMarkModel);
        }

        /// <summary>
        /// Stays Added if SaveChanges fails and is tried again on the next save.
        /// </summary>
        public void AddToSentMarkUserCheck(SentMarkUserCheck sentMarkUserCheck)
        {
            base.AddObject("SentMarkUserCheck", sentMarkUserCheck);
        }

        /// <summary>
        /// Queued into the history set under its own name.
        /// </summary>
        public void AddToSentMarkUserCheckHistory(SentMarkUserCheckHistory sentMarkUserCheckHistory)
        {
            base.AddObject("SentMarkUserCheckHistory", sentMarkUserCheckHistory);
        }

        /// <summary>
        /// Adds to SentPattern, not PatternSent.
        /// </summary>
        public void AddToSentPattern(SentPattern sentPattern)
        {
            base.AddObject("SentPattern", sentPattern);
        }

        /// <summary>
        /// Not visible to queries until it is saved.
        /// </summary>
        public void AddToSentPatternCategory(SentPatternCategory sentPatternCategory)
        {
            base.AddObject("SentPatternCategory", sentPatternCategory);
        }

        /// <summary>
        /// Only queued here, and nothing is sent to the database by this call.
        /// </summary>
        public void AddToSentWord(SentWord sentWord)
        {
            base.AddObject("SentWord", sentWord);
        }

        /// <summary>
        /// Inserted within the SaveChanges transaction together with the other pending changes.
        /// </summary>
        public void AddToSpeDictLib(SpeDictLib speDictLib)
        {
            base.AddObject("SpeDictLib", speDictLib);
        }

        /// <summary>
        /// Same effect as AddObject on the SpeDictType set.
        /// </summary>
        public void AddToSpeDictType(SpeDictType speDictType)
        {
            base.AddObject("SpeDictType", speDictType);
        }

        /// <summary>
        /// The student is written to the database only when SaveChanges is called on this context.
        /// Until then, store-generated keys are not yet filled in.
        /// </summary>
        public void AddToStudent(Student student)
        {
            // After SaveChanges succeeds, the Student moves to Unchanged and later edits become
            // updates.
            base.AddObject("Student", student);
        }

        public void AddToStuExer(StuExer stuExer)
        {
            // Queuing a StuExer does not queue anything in StuHistoryExer.
            base.AddObject("StuExer", stuExer);
        }

        public void AddToStuExerAdvWordInfo(StuExerAdvWordInfo stuExerAdvWordInfo)
        {
            // Queued for the next SaveChanges.
            base.AddObject("StuExerAdvWordInfo", stuExerAdvWordInfo);
        }

        public void AddToStuExerCoorConjunction(StuExerCoorConjunction stuExerCoorConjunction)
        {
            // Adds to StuExerCoorConjunction, not WordConjunction.
            base.AddObject("StuExerCoorConjunction", stuExerCoorConjunction);
        }

        public void AddToStuExerFile(StuExerFile stuExerFile)
        {
            // Same effect as AddObject on the StuExerFile set.
            base.AddObject("StuExerFile", stuExerFile);
        }

        public void AddToStuExerFirstEndSent(StuExerFirstEndSent stuExerFirstEndSent)
        {
            // Not visible to queries until it is saved.
            base.AddObject("StuExerFirstEndSent", stuExerFirstEndSent);
        }

        public void AddToStuExerFirstPerson(StuExerFirstPerson stuExerFirstPerson)
        {
            // Detach cancels the pending insert.
            base.AddObject("StuExerFirstPerson", stuExerFirstPerson);
        }

        public void AddToStuExerGraAnaly(StuExerGraAnaly stuExerGraAnaly)
        {
            // A failing SaveChanges leaves it queued.
            base.AddObject("StuExerGraAnaly", stuExerGraAnaly);
        }

        public void AddToStuExerNegativeWord(StuExerNegativeWord stuExerNegativeWord)
        {
            // Inserted together with the other pending changes in one transaction.
            base.AddObject("StuExerNegativeWord", stuExerNegativeWord);
        }

        public void AddToStuExerParagraphAnaly(StuExerParagraphAnaly stuExerParagraphAnaly)
        {
            // Only queued here, and SaveChanges writes it.
            base.AddObject("StuExerParagraphAnaly", stuExerParagraphAnaly);
        }

        public void AddToStuExerRelativePronoun(StuExerRelativePronoun stuExerRelativePronoun)
        {
            // Adds to StuExerRelativePronoun, not Pronoun.
            base.AddObject("StuExerRelativePronoun", stuExerRelativePronoun);
        }

        public void AddToStuExerSection(StuExerSection stuExerSection)
        {
            // After saving, the entity becomes Unchanged.
            base.AddObject("StuExerSection", stuExerSection);
        }

        public void AddToStuExerSent(StuExerSent stuExerSent)
        {
            // Queued as Added until SaveChanges.
            base.AddObject("StuExerSent", stuExerSent);
        }

        public void AddToStuExerSentIndex(StuExerSentIndex stuExerSentIndex)
        {
            // Same effect as AddObject on the StuExerSentIndex set.
            base.AddObject("StuExerSentIndex", stuExerSentIndex);
        }

        public void AddToStuExerSentInfo(StuExerSentInfo stuExerSentInfo)
        {
            // Queuing this does not queue a StuHisExerSentInfo.
            base.AddObject("StuExerSentInfo", stuExerSentInfo);
        }

        public void AddToStuExerSentPattern(StuExerSentPattern stuExerSentPattern)
        {
            // Adds to StuExerSentPattern, not SentPattern or PatternSent.
            base.AddObject("StuExerSentPattern", stuExerSentPattern);
        }

        public void AddToStuExerTheProverb(StuExerTheProverb stuExerTheProverb)
        {
            // Constraint errors for this row appear during SaveChanges.
            base.AddObject("StuExerTheProverb", stuExerTheProverb);
        }

        public void AddToStuExerThirdPerson(StuExerThirdPerson stuExerThirdPerson)
        {
            // Not returned by queries until it is saved.
            base.AddObject("StuExerThirdPerson", stuExerThirdPerson);
        }

        public void AddToStuExerWordCountStat(StuExerWordCountStat stuExerWordCountStat)
        {
            // Inserted on the next SaveChanges.
            base.AddObject("StuExerWordCountStat", stuExerWordCountStat);
        }

        public void AddToStuExerWordInfo(StuExerWordInfo stuExerWordInfo)
        {
            // Detach undoes this call before the save.
            base.AddObject("StuExerWordInfo", stuExerWordInfo);
        }

        public void AddToStuHisExerAdvWordInfo(StuHisExerAdvWordInfo stuHisExerAdvWordInfo)
        {
            // The caller builds the history object, and this call only queues it.
            base.AddObject("StuHisExerAdvWordInfo", stuHisExerAdvWordInfo);
        }

        public void AddToStuHisExerCoorConjunction(StuHisExerCoorConjunction stuHisExerCoorConjunction)
        {
            // Queued into the history set on the next SaveChanges.
            base.AddObject("StuHisExerCoorConjunction", stuHisExerCoorConjunction);
        }

        public void AddToStuHisExerFirstEndSent(StuHisExerFirstEndSent stuHisExerFirstEndSent)
        {
            // Same effect as AddObject on the StuHisExerFirstEndSent set.
            base.AddObject("StuHisExerFirstEndSent", stuHisExerFirstEndSent);
        }

        public void AddToStuHisExerFirstPerson(StuHisExerFirstPerson stuHisExerFirstPerson)
        {
            // Stays Added if SaveChanges fails.
            base.AddObject("StuHisExerFirstPerson", stuHisExerFirstPerson);
        }

        public void AddToStuHisExerGraAnaly(StuHisExerGraAnaly stuHisExerGraAnaly)
        {
            // Only queued here, and SaveChanges writes it.
            base.AddObject("StuHisExerGraAnaly", stuHisExerGraAnaly);
        }

        public void AddToStuHisExerNegativeWord(StuHisExerNegativeWord stuHisExerNegativeWord)
        {
            // Inserted within the SaveChanges transaction.
            base.AddObject("StuHisExerNegativeWord", stuHisExerNegativeWord);
        }

        public void AddToStuHisExerParagraphAnaly(StuHisExerParagraphAnaly stuHisExerParagraphAnaly)
        {
            // Not visible to queries until it is saved.
            base.AddObject("StuHisExerParagraphAnaly", stuHisExerParagraphAnaly);
        }

        public void AddToStuHisExerRelativePronoun(StuHisExerRelativePronoun stuHisExerRelativePronoun)
        {
            // Detach cancels the pending insert.
            base.AddObject("StuHisExerRelativePronoun", stuHisExerRelativePronoun);
        }

        public void AddToStuHisExerSentInfo(StuHisExerSentInfo stuHisExerSentInfo)
        {
            // Adds to the history set, not StuExerSentInfo.
            base.AddObject("StuHisExerSentInfo", stuHisExerSentInfo);
        }

        public void AddToStuHisExerSentPattern(StuHisExerSentPattern stuHisExerSentPattern)
        {
            // Same effect as AddObject on the StuHisExerSentPattern set.
            base.AddObject("StuHisExerSentPattern", stuHisExerSentPattern);
        }

        public void AddToStuHisExerTheProverb(StuHisExerTheProverb stuHisExerTheProverb)
        {
            // Queued as Added until SaveChanges.
            base.AddObject("StuHisExerTheProverb", stuHisExerTheProverb);
        }

        public void AddToStuHisExerThirdPerson(StuHisExerThirdPerson stuHisExerThirdPerson)
        {
            // After saving, the entity becomes Unchanged.
            base.AddObject("StuHisExerThirdPerson", stuHisExerThirdPerson);
        }

        public void AddToStuHisExerWordCountStat(StuHisExerWordCountStat stuHisExerWordCountStat)
        {
            // Constraint errors surface during SaveChanges.
            base.AddObject("StuHisExerWordCountStat", stuHisExerWordCountStat);
        }

        public void AddToStuHisExerWordInfo(StuHisExerWordInfo stuHisExerWordInfo)
        {
            // Queued for the next SaveChanges.
            base.AddObject("StuHisExerWordInfo", stuHisExerWordInfo);
        }

        /// <summary>
        /// Adding history here does not remove or change the matching StuExer record. Both must be
        /// handled by the caller.
        /// </summary>
        public void AddToStuHistoryExer(StuHistoryExer stuHistoryExer)
        {
            // Queued only, and written by the next SaveChanges together with any StuExer changes
            // in the same transaction.
            base.AddObject("StuHistoryExer", stuHistoryExer);
        }

        public void AddToSysAdmin(SysAdmin sysAdmin)
        {
            // Only queued here, and SaveChanges writes it.
            base.AddObject("SysAdmin", sysAdmin);
        }

        /// <summary>
        /// The lower-case name must match the sysdiagrams set exactly.
        /// </summary>
        public void AddTosysdiagrams(sysdiagrams sysdiagrams)
        {
            // Queued as Added until SaveChanges.
            base.AddObject("sysdiagrams", sysdiagrams);
        }

        public void AddToTeachClass(TeachClass teachClass)
        {
            // Adds to TeachClass, not ClassSet or TeachExerClass.
            base.AddObject("TeachClass", teachClass);
        }

        public void AddToTeacher(Teacher teacher)
        {
            // Same effect as AddObject on the Teacher set.
            base.AddObject("Teacher", teacher);
        }

        public void AddToTeachExer(TeachExer teachExer)
        {
            // Not visible to queries until it is saved.
            base.AddObject("TeachExer", teachExer);
        }

        public void AddToTeachExerClass(TeachExerClass teachExerClass)
        {
            // Adds to TeachExerClass, not TeachClass.
            base.AddObject("TeachExerClass", teachExerClass);
        }

        public void AddToTeachExerSection(TeachExerSection teachExerSection)
        {
            // Detach cancels this before the save.
            base.AddObject("TeachExerSection", teachExerSection);
        }

        public void AddToTeachExerTheme(TeachExerTheme teachExerTheme)
        {
            // Inserted on the next SaveChanges.
            base.AddObject("TeachExerTheme", teachExerTheme);
        }

        public void AddToTerms(Terms terms)
        {
            // Queued as Added until SaveChanges.
            base.AddObject("Terms", terms);
        }

        /// <summary>
        /// Keeps the model's spelling TheachExerCategory, which the set name string has to match.
        /// </summary>
        public void AddToTheachExerCategory(TheachExerCategory theachExerCategory)
        {
            // Queued only, and SaveChanges writes it.
            base.AddObject("TheachExerCategory", theachExerCategory);
        }

        public void AddToTheme(Theme theme)
        {
            // Adds to Theme, not FunTheme or the other sets whose names contain Theme.
            base.AddObject("Theme", theme);
        }

        public void AddToThemeType(ThemeType themeType)
        {
            // Same effect as AddObject on the ThemeType set.
            base.AddObject("ThemeType", themeType);
        }

        public void AddToThemeWord(ThemeWord themeWord)
        {
            // Adds to ThemeWord, not TopicWord.
            base.AddObject("ThemeWord", themeWord);
        }

        public void AddToThemeWordType(ThemeWordType themeWordType)
        {
            // Stays Added if SaveChanges fails.
            base.AddObject("ThemeWordType", themeWordType);
        }

        public void AddToTitlelist(Titlelist titlelist)
        {
            // Not visible to queries until it is saved.
            base.AddObject("Titlelist", titlelist);
        }

        public void AddToToBe(ToBe toBe)
        {
            // Inserted within the SaveChanges transaction.
            base.AddObject("ToBe", toBe);
        }

        public void AddToTokenConvertWord(TokenConvertWord tokenConvertWord)
        {
            // Adds to TokenConvertWord, not TokenSrcWord.
            base.AddObject("TokenConvertWord", tokenConvertWord);
        }

        public void AddToTokenSrcWord(TokenSrcWord tokenSrcWord)
        {
            // Adds to TokenSrcWord, not TokenConvertWord.
            base.AddObject("TokenSrcWord", tokenSrcWord);
        }

        public void AddToTopicWord(TopicWord topicWord)
        {
            // Detach cancels the pending insert.
            base.AddObject("TopicWord", topicWord);
        }

        public void AddToTopicWordType(TopicWordType topicWordType)
        {
            // Queued for the next SaveChanges.
            base.AddObject("TopicWordType", topicWordType);
        }

        public void AddToTypePercent(TypePercent typePercent)
        {
            // Only queued here, and SaveChanges writes it.
            base.AddObject("TypePercent", typePercent);
        }

        public void AddToUpFile(UpFile upFile)
        {
            // Adds to UpFile, not ExerFile or StuExerFile.
            base.AddObject("UpFile", upFile);
        }

        public void AddToUserCheckType(UserCheckType userCheckType)
        {
            // Same effect as AddObject on the UserCheckType set.
            base.AddObject("UserCheckType", userCheckType);
        }

        public void AddToVague(Vague vague)
        {
            // Queued as Added until SaveChanges.
            base.AddObject("Vague", vague);
        }

        public void AddToWeeklys(Weeklys weeklys)
        {
            // After saving, the entity becomes Unchanged.
            base.AddObject("Weeklys", weeklys);
        }

        public void AddToWordAcronymLib(WordAcronymLib wordAcronymLib)
        {
            // Constraint errors surface during SaveChanges.
            base.AddObject("WordAcronymLib", wordAcronymLib);
        }

        public void AddToWordConjunction(WordConjunction wordConjunction)
        {
            // Adds to WordConjunction, not WordConjunctionType.
            base.AddObject("WordConjunction", wordConjunction);
        }

        public void AddToWordConjunctionType(WordConjunctionType wordConjunctionType)
        {
            // Inserted on the next SaveChanges.
            base.AddObject("WordConjunctionType", wordConjunctionType);
        }

        public void AddToWordDeformationRule(WordDeformationRule wordDeformationRule)
        {
            // Not visible to queries until it is saved.
            base.AddObject("WordDeformationRule", wordDeformationRule);
        }

        public void AddToWordDict(WordDict wordDict)
        {
            // Same effect as AddObject on the WordDict set.
            base.AddObject("WordDict", wordDict);
        }

        public void AddToWordGroup(WordGroup wordGroup)
        {
            // Adds to WordGroup, not WordGroupMeaning or WordGroupType.
            base.AddObject("WordGroup", wordGroup);
        }

        public void AddToWordGroupMeaning(WordGroupMeaning wordGroupMeaning)
        {
            // Adds to WordGroupMeaning, not WordMeaning.
            base.AddObject("WordGroupMeaning", wordGroupMeaning);
        }

        public void AddToWordGroupType(WordGroupType wordGroupType)
        {
            // Detach cancels this before the save.
            base.AddObject("WordGroupType", wordGroupType);
        }

        public void AddToWordLevel(WordLevel wordLevel)
        {
            // Queued only, and SaveChanges writes it.
            base.AddObject("WordLevel", wordLevel);
        }

        public void AddToWordMeaning(WordMeaning wordMeaning)
        {
            // Stays Added if SaveChanges fails.
            base.AddObject("WordMeaning", wordMeaning);
        }

        public void AddToWordMem(WordMem wordMem)
        {
            // Inserted within the SaveChanges transaction.
            base.AddObject("WordMem", wordMem);
        }

        public void AddToWordNearAntonymLib(WordNearAntonymLib wordNearAntonymLib)
        {
            // Queued as Added until SaveChanges.
            base.AddObject("WordNearAntonymLib", wordNearAntonymLib);
        }

        public void AddToWordPhrase(WordPhrase wordPhrase)
        {
            // Adds to WordPhrase, not WordGroup.
            base.AddObject("WordPhrase", wordPhrase);
        }

        public void AddToWordShape(WordShape wordShape)
        {
            // Same effect as AddObject on the WordShape set.
            base.AddObject("WordShape", wordShape);
        }

        public void AddToWordTypes(WordTypes wordTypes)
        {
            // Not visible to queries until it is saved.
            base.AddObject("WordTypes", wordTypes);
        }

        public void AddToWordUsageLib(WordUsageLib wordUsageLib)
        {
            // Queued for the next SaveChanges.
            base.AddObject("WordUsageLib", wordUsageLib);
        }

        public void AddToWriteFormat(WriteFormat writeFormat)
        {
            // Only queued here, and SaveChanges writes it.
            base.AddObject("WriteFormat", writeFormat);
        }

        public void AddToWriteKnowledge(WriteKnowledge writeKnowledge)
        {
            // After saving, the entity becomes Unchanged.
            base.AddObject("WriteKnowledge", writeKnowledge);
        }

        public void AddToWriteModel(WriteModel writeModel)
        {
            // Adds to WriteModel, not SentMarkModel or EntireMarkModel.
            base.AddObject("WriteModel", writeModel);
        }

        public void AddToWriteSkill(WriteSkill writeSkill)
        {
            // Last AddTo method. Like all the others, it queues the entity and leaves the write to
            // SaveChanges on this same context.
            base.AddObject("WriteSkill", writeSkill);
        }
    }
}
