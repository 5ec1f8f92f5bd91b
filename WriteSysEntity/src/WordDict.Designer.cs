namespace WriteSysEntity.DB
{
    #region Context 和实体

    /// <summary>
    /// ÎÄµµ
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordDict")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class WordDict : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// ´´½¨ÐÂµÄ WordDict ¶ÔÏó¡£
        /// </summary>
        /// <param name="wordDictID">WordDictID ÊôÐÔµÄÈÕÖ¾³õÊ¼Öµ¡£</param>
        /// <param name="categoryID">CategoryID ÊôÐÔµÄÈÕÖ¾³õÊ¼Öµ¡£</param>
        /// <param name="word">Word ÊôÐÔµÄÈÕÖ¾³õÊ¼Öµ¡£</param>
        public static WordDict CreateWordDict(int wordDictID, int categoryID, global::System.String word)
        {
            WordDict wordDict = new WordDict();
            wordDict.WordDictID = wordDictID;
            wordDict.CategoryID = categoryID;
            wordDict.Word = word;
            return wordDict;
        }
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int WordDictID
        {
            get
            {
                return _WordDictID;
            }
            set
            {
                if (_WordDictID != value)
                {
                    WordDictIDChanging(value);
                    ReportPropertyChanging("WordDictID");
                    _WordDictID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordDictID");
                    WordDictIDChanged();
                }
            }
        }
        private int _WordDictID;
        partial void WordDictIDChanging(int value);
        partial void WordDictIDChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                OnCategoryIDChanging(value);
                ReportPropertyChanging("CategoryID");
                _CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryID");
                OnCategoryIDChanged();
            }
        }
        private int _CategoryID;
        partial void OnCategoryIDChanging(int value);
        partial void OnCategoryIDChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> WordLevelID
        {
            get
            {
                return _WordLevelID;
            }
            set
            {
                OnWordLevelIDChanging(value);
                ReportPropertyChanging("WordLevelID");
                _WordLevelID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WordLevelID");
                OnWordLevelIDChanged();
            }
        }
        private global::System.Nullable<int> _WordLevelID;
        partial void OnWordLevelIDChanging(global::System.Nullable<int> value);
        partial void OnWordLevelIDChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Word
        {
            get
            {
                return _Word;
            }
            set
            {
                OnWordChanging(value);
                ReportPropertyChanging("Word");
                _Word = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Word");
                OnWordChanged();
            }
        }
        private string _Word;
        partial void OnWordChanging(string value);
        partial void OnWordChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meaning
        {
            get
            {
                return _Meaning;
            }
            set
            {
                OnMeaningChanging(value);
                ReportPropertyChanging("Meaning");
                _Meaning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Meaning");
                OnMeaningChanged();
            }
        }
        private string _Meaning;
        partial void OnMeaningChanging(string value);
        partial void OnMeaningChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Mem
        {
            get
            {
                return _Mem;
            }
            set
            {
                OnMemChanging(value);
                ReportPropertyChanging("Mem");
                _Mem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mem");
                OnMemChanged();
            }
        }
        private string _Mem;
        partial void OnMemChanging(string value);
        partial void OnMemChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PartOfSpeech
        {
            get
            {
                return _PartOfSpeech;
            }
            set
            {
                OnPartOfSpeechChanging(value);
                ReportPropertyChanging("PartOfSpeech");
                _PartOfSpeech = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PartOfSpeech");
                OnPartOfSpeechChanged();
            }
        }
        private string _PartOfSpeech;
        partial void OnPartOfSpeechChanging(string value);
        partial void OnPartOfSpeechChanged();
    
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Exends_WordDict", "Exends")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Exends> Exends
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exends>("WriteSysUnDBModel.FK_Exends_WordDict", "Exends");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exends>("WriteSysUnDBModel.FK_Exends_WordDict", "Exends", value);
                }
            }
        }

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WordMeaning_WordDict", "WordMeaning")]
        public global::System.Data.Objects.DataClasses.EntityCollection<WordMeaning> WordMeaning
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WordMeaning>("WriteSysUnDBModel.FK_WordMeaning_WordDict", "WordMeaning");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WordMeaning>("WriteSysUnDBModel.FK_WordMeaning_WordDict", "WordMeaning", value);
                }
            }
        }

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WORDMEM_RELATIONS_WORDDICT", "WordMem")]
        public global::System.Data.Objects.DataClasses.EntityCollection<WordMem> WordMem
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WordMem>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_WORDDICT", "WordMem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WordMem>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_WORDDICT", "WordMem", value);
                }
            }
        }
    }

    #endregion
    
}
