/*
 * Holds one EtmGdline row of the WriteSysUnDBModel as an Entity Framework EntityObject tracked by
 * an ObjectContext. The factory fills only the key, because every other scalar member is nullable.
 * Each scalar setter runs the partial Changing hook, reports the change, stores the value through
 * SetValidValue, reports again and runs the Changed hook. Only the key setter checks for an
 * unchanged value first. The single navigation property reads and writes the related WordLevel
 * through the RelationshipManager, using the FK_EtmGdline_WordLevel relationship.
 */
namespace WriteSysEntity.DB
{
    #region 实体类派生代码
    
    /// <summary>
    /// 没有元数据文档可用
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="EtmGdline")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class EtmGdline : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 用指定的属性创建 EtmGdline 对象
        /// </summary>
        /// <param name="etmGdlineId">EtmGdlineId 属性的初始值</param>
        public static EtmGdline CreateEtmGdline(global::System.Int32 etmGdlineId)
        {
            // Only EtmGdlineId must be supplied. For example, CreateEtmGdline(12) gives an
            // unattached entity with key 12, all other members null, and no WordLevel link.
            EtmGdline etmGdline = new EtmGdline();
            etmGdline.EtmGdlineId = etmGdlineId;
            return etmGdline;
        }
    
        #region 基元类型属性
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 EtmGdlineId
        {
            get
            {
                return _EtmGdlineId;
            }
            set
            {
                // The equality guard means re-assigning the current key raises nothing. A real
                // change on an entity already attached to a context throws, because Entity
                // Framework does not let a tracked key change.
                if (_EtmGdlineId != value)
                {
                    OnEtmGdlineIdChanging(value);
                    ReportPropertyChanging("EtmGdlineId");
                    // The int overload of SetValidValue returns its argument unchanged; the call
                    // keeps this setter in step with the shared validation path.
                    _EtmGdlineId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EtmGdlineId");
                    OnEtmGdlineIdChanged();
                }
            }
        }
        private global::System.Int32 _EtmGdlineId;
        partial void OnEtmGdlineIdChanging(global::System.Int32 value);
        partial void OnEtmGdlineIdChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> WordLevelID
        {
            get
            {
                return _WordLevelID;
            }
            set
            {
                // There is no equality guard, so any assignment, even of the current value, runs
                // both hooks and both notifications.
                OnWordLevelIDChanging(value);
                ReportPropertyChanging("WordLevelID");
                _WordLevelID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WordLevelID");
                OnWordLevelIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _WordLevelID;
        partial void OnWordLevelIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnWordLevelIDChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> GdelineTableId
        {
            get
            {
                return _GdelineTableId;
            }
            set
            {
                // GdelineTableId has no navigation property in this class; setting it changes only
                // the stored integer.
                OnGdelineTableIdChanging(value);
                ReportPropertyChanging("GdelineTableId");
                _GdelineTableId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GdelineTableId");
                OnGdelineTableIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _GdelineTableId;
        partial void OnGdelineTableIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnGdelineTableIdChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String EtmGdlineName
        {
            get
            {
                return _EtmGdlineName;
            }
            set
            {
                OnEtmGdlineNameChanging(value);
                ReportPropertyChanging("EtmGdlineName");
                // Passing true lets the name be null. Nothing in this setter trims, limits or
                // checks the length of the string.
                _EtmGdlineName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EtmGdlineName");
                OnEtmGdlineNameChanged();
            }
        }
        private global::System.String _EtmGdlineName;
        partial void OnEtmGdlineNameChanging(global::System.String value);
        partial void OnEtmGdlineNameChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> EtmGdlineStdardOne
        {
            get
            {
                return _EtmGdlineStdardOne;
            }
            set
            {
                OnEtmGdlineStdardOneChanging(value);
                ReportPropertyChanging("EtmGdlineStdardOne");
                // EtmGdlineStdardOne stores any int or null as given; this setter places no range
                // check on it.
                _EtmGdlineStdardOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EtmGdlineStdardOne");
                OnEtmGdlineStdardOneChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _EtmGdlineStdardOne;
        partial void OnEtmGdlineStdardOneChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnEtmGdlineStdardOneChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> EtmGdlineStdardTwo
        {
            get
            {
                return _EtmGdlineStdardTwo;
            }
            set
            {
                OnEtmGdlineStdardTwoChanging(value);
                ReportPropertyChanging("EtmGdlineStdardTwo");
                // EtmGdlineStdardTwo is set the same way as EtmGdlineStdardOne, with no range
                // check and no rule linking the two values.
                _EtmGdlineStdardTwo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EtmGdlineStdardTwo");
                OnEtmGdlineStdardTwoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _EtmGdlineStdardTwo;
        partial void OnEtmGdlineStdardTwoChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnEtmGdlineStdardTwoChanged();
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String EtmGdlineRemark
        {
            get
            {
                return _EtmGdlineRemark;
            }
            set
            {
                OnEtmGdlineRemarkChanging(value);
                ReportPropertyChanging("EtmGdlineRemark");
                // The remark accepts null, because the nullable flag passed to SetValidValue is
                // true.
                _EtmGdlineRemark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EtmGdlineRemark");
                OnEtmGdlineRemarkChanged();
            }
        }
        private global::System.String _EtmGdlineRemark;
        partial void OnEtmGdlineRemarkChanging(global::System.String value);
        partial void OnEtmGdlineRemarkChanged();

        #endregion

    
        #region 导航属性
    
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EtmGdline_WordLevel", "WordLevel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public WriteSysEntity.DB.WordLevel WordLevel
        {
            get
            {
                // Reads the WordLevel end of FK_EtmGdline_WordLevel. Value is null when no related
                // WordLevel is loaded or linked.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordLevel>("WriteSysUnDBModel.FK_EtmGdline_WordLevel", "WordLevel").Value;
            }
            // Assigning a WordLevel changes the relationship through the RelationshipManager, and
            // assigning null removes the link. This property has no DataMember attribute, so a
            // data contract serializer skips it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordLevel>("WriteSysUnDBModel.FK_EtmGdline_WordLevel", "WordLevel").Value = value;
            }
        }
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.WordLevel> WordLevelReference
        {
            get
            {
                // Returns the EntityReference itself; Load and IsLoaded on it control and show
                // whether the WordLevel has been fetched.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.WordLevel>("WriteSysUnDBModel.FK_EtmGdline_WordLevel", "WordLevel");
            }
            set
            {
                // Null is ignored, so the existing reference is kept. A non-null reference is
                // handed to InitializeRelatedReference, which a deserializer can use to restore
                // the link.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.WordLevel>("WriteSysUnDBModel.FK_EtmGdline_WordLevel", "WordLevel", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
