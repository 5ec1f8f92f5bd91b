namespace WriteSysEntity.DB
{
    #region Context 和实体
    
    /// <summary>
    /// ¶ÌÓïÐ³Óï±í 
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordGroup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class WordGroup : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// ´´½¨ÐÂµÄ WordGroup ¶ÔÏó¡£
        /// </summary>
        /// <param name="wordGroupId">WordGroupId ÊôÐÔµÄÈÕÖ¾³õÊ¼Öµ¡£</param>
        public static WordGroup CreateWordGroup(int wordGroupId)
        {
            WordGroup wordGroup = new WordGroup();
            wordGroup.WordGroupId = wordGroupId;
            return wordGroup;
        }
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int WordGroupId
        {
            get
            {
                return _WordGroupId;
            }
            set
            {
                if (_WordGroupId != value)
                {
                    WordGroupIdChanging(value);
                    ReportPropertyChanging("WordGroupId");
                    _WordGroupId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordGroupId");
                    WordGroupIdChanged();
                }
            }
        }
        private int _WordGroupId;
        partial void WordGroupIdChanging(int value);
        partial void WordGroupIdChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> WordGroupTypeId
        {
            get
            {
                return _WordGroupTypeId;
            }
            set
            {
                OnWordGroupTypeIdChanging(value);
                ReportPropertyChanging("WordGroupTypeId");
                _WordGroupTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WordGroupTypeId");
                OnWordGroupTypeIdChanged();
            }
        }
        private global::System.Nullable<int> _WordGroupTypeId;
        partial void OnWordGroupTypeIdChanging(global::System.Nullable<int> value);
        partial void OnWordGroupTypeIdChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WordGroupContent
        {
            get
            {
                return _WordGroupContent;
            }
            set
            {
                OnWordGroupContentChanging(value);
                ReportPropertyChanging("WordGroupContent");
                _WordGroupContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordGroupContent");
                OnWordGroupContentChanged();
            }
        }
        private string _WordGroupContent;
        partial void OnWordGroupContentChanging(string value);
        partial void OnWordGroupContentChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> NowDate
        {
            get
            {
                return _NowDate;
            }
            set
            {
                OnNowDateChanging(value);
                ReportPropertyChanging("NowDate");
                _NowDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NowDate");
                OnNowDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _NowDate;
        partial void OnNowDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnNowDateChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WordGroupMeaning
        {
            get
            {
                return _WordGroupMeaning;
            }
            set
            {
                OnWordGroupMeaningChanging(value);
                ReportPropertyChanging("WordGroupMeaning");
                _WordGroupMeaning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordGroupMeaning");
                OnWordGroupMeaningChanged();
            }
        }
        private string _WordGroupMeaning;
        partial void OnWordGroupMeaningChanging(string value);
        partial void OnWordGroupMeaningChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Commen
        {
            get
            {
                return _Commen;
            }
            set
            {
                OnCommenChanging(value);
                ReportPropertyChanging("Commen");
                _Commen = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Commen");
                OnCommenChanged();
            }
        }
        private string _Commen;
        partial void OnCommenChanging(string value);
        partial void OnCommenChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> IsHighScore
        {
            get
            {
                return _IsHighScore;
            }
            set
            {
                OnIsHighScoreChanging(value);
                ReportPropertyChanging("IsHighScore");
                _IsHighScore = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsHighScore");
                OnIsHighScoreChanged();
            }
        }
        private global::System.Nullable<int> _IsHighScore;
        partial void OnIsHighScoreChanging(global::System.Nullable<int> value);
        partial void OnIsHighScoreChanged();
    
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WORDGROUP_WORDGROUPTYP", "WordGroupType")]
        public WriteSysEntity.DB.WordGroupType WordGroupType
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordGroupType>("WriteSysUnDBModel.FK_WORDGROUP_WORDGROUPTYP", "WordGroupType").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordGroupType>("WriteSysUnDBModel.FK_WORDGROUP_WORDGROUPTYP", "WordGroupType").Value = value;
            }
        }
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.WordGroupType> WordGroupTypeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordGroupType>("WriteSysUnDBModel.FK_WORDGROUP_WORDGROUPTYP", "WordGroupType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.WordGroupType>("WriteSysUnDBModel.FK_WORDGROUP_WORDGROUPTYP", "WordGroupType", value);
                }
            }
        }

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WORDGROUPMEA_WORDGROUP", "WordGroupMeaning")]
        public global::System.Data.Objects.DataClasses.EntityCollection<WriteSysEntity.DB.WordGroupMeaning> WordGroupMeaning1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WriteSysEntity.DB.WordGroupMeaning>("WriteSysUnDBModel.FK_WORDGROUPMEA_WORDGROUP", "WordGroupMeaning");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WriteSysEntity.DB.WordGroupMeaning>("WriteSysUnDBModel.FK_WORDGROUPMEA_WORDGROUP", "WordGroupMeaning", value);
                }
            }
        }
    }
    
    #endregion
    
}
