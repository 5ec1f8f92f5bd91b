namespace WriteSysEntity.DB
{
    #region Context 和实体
    
    /// <summary>
    /// ¶ÌÓïÐ³Óï·ÖÀà±í
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordGroupType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class WordGroupType : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// ´´½¨ÐÂµÄ WordGroupType ¶ÔÏó¡£
        /// </summary>
        /// <param name="wordGroupTypeId">WordGroupTypeId ÊôÐÔµÄÈÕÖ¾³õÊ¼Öµ¡£</param>
        public static WordGroupType CreateWordGroupType(int wordGroupTypeId)
        {
            WordGroupType wordGroupType = new WordGroupType();
            wordGroupType.WordGroupTypeId = wordGroupTypeId;
            return wordGroupType;
        }
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int WordGroupTypeId
        {
            get
            {
                return _WordGroupTypeId;
            }
            set
            {
                if (_WordGroupTypeId != value)
                {
                    WordGroupTypeIdChanging(value);
                    ReportPropertyChanging("WordGroupTypeId");
                    _WordGroupTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordGroupTypeId");
                    WordGroupTypeIdChanged();
                }
            }
        }
        private int _WordGroupTypeId;
        partial void WordGroupTypeIdChanging(int value);
        partial void WordGroupTypeIdChanged();

        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WordGroupTypeName
        {
            get
            {
                return _WordGroupTypeName;
            }
            set
            {
                OnWordGroupTypeNameChanging(value);
                ReportPropertyChanging("WordGroupTypeName");
                _WordGroupTypeName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordGroupTypeName");
                OnWordGroupTypeNameChanged();
            }
        }
        private string _WordGroupTypeName;
        partial void OnWordGroupTypeNameChanging(string value);
        partial void OnWordGroupTypeNameChanged();
    
        /// <summary>
        /// ÓÐ¹Ø´ËÊôÐÔµÄÎÄµµ£¬ÇëÁªÏµ Microsoft ¿Í»§Ö§³Ö¡£·ÃÎÊ http://go.microsoft.com/fwlink/?linkid=160190
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WORDGROUP_WORDGROUPTYP", "WordGroup")]
        public global::System.Data.Objects.DataClasses.EntityCollection<WriteSysEntity.DB.WordGroup> WordGroup
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WriteSysEntity.DB.WordGroup>("WriteSysUnDBModel.FK_WORDGROUP_WORDGROUPTYP", "WordGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WriteSysEntity.DB.WordGroup>("WriteSysUnDBModel.FK_WORDGROUP_WORDGROUPTYP", "WordGroup", value);
                }
            }
        }
    }
    
    #endregion
    
}
