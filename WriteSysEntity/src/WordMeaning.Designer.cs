namespace WriteSysEntity.DB
{
    #region Context 和实体
    
    /// <summary>
    /// ÆäËû·ÇÄ¬ÈÏµÄ×îÖÕÒâ·û£¬°üÀ¨¸´ÊýººÓï²»Í¬ÊýÀýµÄÒâ·û
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordMeaning")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class WordMeaning : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// ´´½¨ÐÂµÄ WordMeaning ¶ÔÏó¡£
        /// </summary>
        /// <param name="meaningId">MeaningId ÊôÐÔµÄÈÕÖ¾³õÊ¼Öµ¡£</param>
        /// <param name="wordDictID">WordDictID ÊôÐÔµÄÈÕÖ¾³õÊ¼Öµ¡£</param>
        public static WordMeaning CreateWordMeaning(int meaningId, int wordDictID)
        {
            WordMeaning wordMeaning = new WordMeaning();
            wordMeaning.MeaningId = meaningId;
            wordMeaning.WordDictID = wordDictID;
            return wordMeaning;
        }
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MeaningId
        {
            get
            {
                return _MeaningId;
            }
            set
            {
                if (_MeaningId != value)
                {
                    MeaningIdChanging(value);
                    ReportPropertyChanging("MeaningId");
                    _MeaningId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MeaningId");
                    MeaningIdChanged();
                }
            }
        }
        private int _MeaningId;
        partial void MeaningIdChanging(int value);
        partial void MeaningIdChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int WordDictID
        {
            get
            {
                return _WordDictID;
            }
            set
            {
                OnWordDictIDChanging(value);
                ReportPropertyChanging("WordDictID");
                _WordDictID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WordDictID");
                OnWordDictIDChanged();
            }
        }
        private int _WordDictID;
        partial void OnWordDictIDChanging(int value);
        partial void OnWordDictIDChanged();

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
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WordMeaning_WordDict", "WordDict")]
        public WriteSysEntity.DB.WordDict WordDict
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordDict>("WriteSysUnDBModel.FK_WordMeaning_WordDict", "WordDict").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordDict>("WriteSysUnDBModel.FK_WordMeaning_WordDict", "WordDict").Value = value;
            }
        }
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.WordDict> WordDictReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordDict>("WriteSysUnDBModel.FK_WordMeaning_WordDict", "WordDict");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.WordDict>("WriteSysUnDBModel.FK_WordMeaning_WordDict", "WordDict", value);
                }
            }
        }
    }
    
    #endregion
    
}
