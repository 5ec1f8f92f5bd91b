namespace WriteSysEntity.DB
{
    #region Context 和实体
    
    /// <summary>
    /// ¶ÌÓïÐ³ÓïÏêÏ¸Òâ·û
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordGroupMeaning")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class WordGroupMeaning : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// ´´½¨ÐÂµÄ WordGroupMeaning ¶ÔÏó¡£
        /// </summary>
        /// <param name="wordGroupMeaningId">WordGroupMeaningId ÊôÐÔµÄÈÕÖ¾³õÊ¼Öµ¡£</param>
        public static WordGroupMeaning CreateWordGroupMeaning(int wordGroupMeaningId)
        {
            WordGroupMeaning wordGroupMeaning = new WordGroupMeaning();
            wordGroupMeaning.WordGroupMeaningId = wordGroupMeaningId;
            return wordGroupMeaning;
        }
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int WordGroupMeaningId
        {
            get
            {
                return _WordGroupMeaningId;
            }
            set
            {
                if (_WordGroupMeaningId != value)
                {
                    WordGroupMeaningIdChanging(value);
                    ReportPropertyChanging("WordGroupMeaningId");
                    _WordGroupMeaningId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordGroupMeaningId");
                    WordGroupMeaningIdChanged();
                }
            }
        }
        private int _WordGroupMeaningId;
        partial void WordGroupMeaningIdChanging(int value);
        partial void WordGroupMeaningIdChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> WordGroupId
        {
            get
            {
                return _WordGroupId;
            }
            set
            {
                OnWordGroupIdChanging(value);
                ReportPropertyChanging("WordGroupId");
                _WordGroupId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WordGroupId");
                OnWordGroupIdChanged();
            }
        }
        private global::System.Nullable<int> _WordGroupId;
        partial void OnWordGroupIdChanging(global::System.Nullable<int> value);
        partial void OnWordGroupIdChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WGMeaning
        {
            get
            {
                return _WGMeaning;
            }
            set
            {
                OnWGMeaningChanging(value);
                ReportPropertyChanging("WGMeaning");
                _WGMeaning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WGMeaning");
                OnWGMeaningChanged();
            }
        }
        private string _WGMeaning;
        partial void OnWGMeaningChanging(string value);
        partial void OnWGMeaningChanged();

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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WORDGROUPMEA_WORDGROUP", "WordGroup")]
        public WriteSysEntity.DB.WordGroup WordGroup
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordGroup>("WriteSysUnDBModel.FK_WORDGROUPMEA_WORDGROUP", "WordGroup").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordGroup>("WriteSysUnDBModel.FK_WORDGROUPMEA_WORDGROUP", "WordGroup").Value = value;
            }
        }
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.WordGroup> WordGroupReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordGroup>("WriteSysUnDBModel.FK_WORDGROUPMEA_WORDGROUP", "WordGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.WordGroup>("WriteSysUnDBModel.FK_WORDGROUPMEA_WORDGROUP", "WordGroup", value);
                }
            }
        }
    }
    
    #endregion
    
}
