#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    /// <summary>
    /// 词组表(WordPhrase)
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordPhrase")]
    public partial class WordPhrase : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的“词组表(WordPhrase)”对象。
        /// </summary>
        /// <param name="wordPhraseId">WordPhraseId 属性的初始值。</param>
        public static WordPhrase CreateWordPhrase(global::System.Int32 wordPhraseId)
        {
            WordPhrase wordPhrase = new WordPhrase();
            wordPhrase.WordPhraseId = wordPhraseId;
            return wordPhrase;
        }

        #endregion

        #region 标量属性
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WordPhraseId
        {
            get
            {
                return _WordPhraseId;
            }
            set
            {
                if (_WordPhraseId != value)
                {
                    OnWordPhraseIdChanging(value);
                    ReportPropertyChanging("WordPhraseId");
                    _WordPhraseId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordPhraseId");
                    OnWordPhraseIdChanged();
                }
            }
        }
        private global::System.Int32 _WordPhraseId;
        partial void OnWordPhraseIdChanging(global::System.Int32 value);
        partial void OnWordPhraseIdChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PhraseKey
        {
            get
            {
                return _PhraseKey;
            }
            set
            {
                OnPhraseKeyChanging(value);
                ReportPropertyChanging("PhraseKey");
                _PhraseKey = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PhraseKey");
                OnPhraseKeyChanged();
            }
        }
        private global::System.String _PhraseKey;
        partial void OnPhraseKeyChanging(global::System.String value);
        partial void OnPhraseKeyChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PhraseContent
        {
            get
            {
                return _PhraseContent;
            }
            set
            {
                OnPhraseContentChanging(value);
                ReportPropertyChanging("PhraseContent");
                _PhraseContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PhraseContent");
                OnPhraseContentChanged();
            }
        }
        private global::System.String _PhraseContent;
        partial void OnPhraseContentChanging(global::System.String value);
        partial void OnPhraseContentChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PhraseMeaning
        {
            get
            {
                return _PhraseMeaning;
            }
            set
            {
                OnPhraseMeaningChanging(value);
                ReportPropertyChanging("PhraseMeaning");
                _PhraseMeaning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PhraseMeaning");
                OnPhraseMeaningChanged();
            }
        }
        private global::System.String _PhraseMeaning;
        partial void OnPhraseMeaningChanging(global::System.String value);
        partial void OnPhraseMeaningChanged();
    
        #endregion
    
    }

    #endregion

    
}

#pragma warning restore 1591
