namespace WriteSysEntity.DB
{
    #region Context 和实体

    /// <summary>
    /// °®±³´Êµä¼¶±ð
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordLevel")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class WordLevel : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// ´´½¨ÐÂµÄ WordLevel ¶ÔÏó¡£
        /// </summary>
        /// <param name="wordLevelID">WordLevelID ÊôÐÔµÄÈÕÖ¾³õÊ¼Öµ¡£</param>
        /// <param name="wordLevelName">WordLevelName ÊôÐÔµÄÈÕÖ¾³õÊ¼Öµ¡£</param>
        public static WordLevel CreateWordLevel(int wordLevelID, global::System.String wordLevelName)
        {
            WordLevel wordLevel = new WordLevel();
            wordLevel.WordLevelID = wordLevelID;
            wordLevel.WordLevelName = wordLevelName;
            return wordLevel;
        }
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int WordLevelID
        {
            get
            {
                return _WordLevelID;
            }
            set
            {
                if (_WordLevelID != value)
                {
                    OnWordLevelIDChanging(value);
                    ReportPropertyChanging("WordLevelID");
                    _WordLevelID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordLevelID");
                    OnWordLevelIDChanged();
                }
            }
        }
        private int _WordLevelID;
        partial void OnWordLevelIDChanging(int value);
        partial void OnWordLevelIDChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WordLevelName
        {
            get
            {
                return _WordLevelName;
            }
            set
            {
                OnWordLevelNameChanging(value);
                ReportPropertyChanging("WordLevelName");
                _WordLevelName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WordLevelName");
                OnWordLevelNameChanged();
            }
        }
        private string _WordLevelName;
        partial void OnWordLevelNameChanging(string value);
        partial void OnWordLevelNameChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EnGradeDesc
        {
            get
            {
                return _EnGradeDesc;
            }
            set
            {
                OnEnGradeDescChanging(value);
                ReportPropertyChanging("EnGradeDesc");
                _EnGradeDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EnGradeDesc");
                OnEnGradeDescChanged();
            }
        }
        private string _EnGradeDesc;
        partial void OnEnGradeDescChanging(string value);
        partial void OnEnGradeDescChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> EnGradeScores
        {
            get
            {
                return _EnGradeScores;
            }
            set
            {
                OnEnGradeScoresChanging(value);
                ReportPropertyChanging("EnGradeScores");
                _EnGradeScores = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EnGradeScores");
                OnEnGradeScoresChanged();
            }
        }
        private global::System.Nullable<int> _EnGradeScores;
        partial void OnEnGradeScoresChanging(global::System.Nullable<int> value);
        partial void OnEnGradeScoresChanged();
    
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EtmGdline_WordLevel", "EtmGdline")]
        public global::System.Data.Objects.DataClasses.EntityCollection<EtmGdline> EtmGdline
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EtmGdline>("WriteSysUnDBModel.FK_EtmGdline_WordLevel", "EtmGdline");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EtmGdline>("WriteSysUnDBModel.FK_EtmGdline_WordLevel", "EtmGdline", value);
                }
            }
        }
    }
    
    #endregion
    
}
