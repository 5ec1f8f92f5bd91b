#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    /// <summary>
    /// 学生单词库(WordMem)
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordMem")]
    public partial class WordMem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的“学生单词库(WordMem)”对象。
        /// </summary>
        /// <param name="wordMemID">WordMemID 属性的初始值。</param>
        public static WordMem CreateWordMem(global::System.Int32 wordMemID)
        {
            WordMem wordMem = new WordMem();
            wordMem.WordMemID = wordMemID;
            return wordMem;
        }

        #endregion

        #region 标量属性
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WordMemID
        {
            get
            {
                return _WordMemID;
            }
            set
            {
                if (_WordMemID != value)
                {
                    OnWordMemIDChanging(value);
                    ReportPropertyChanging("WordMemID");
                    _WordMemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordMemID");
                    OnWordMemIDChanged();
                }
            }
        }
        private global::System.Int32 _WordMemID;
        partial void OnWordMemIDChanging(global::System.Int32 value);
        partial void OnWordMemIDChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> WordDictID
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
        private global::System.Nullable<global::System.Int32> _WordDictID;
        partial void OnWordDictIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnWordDictIDChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SysUserID
        {
            get
            {
                return _SysUserID;
            }
            set
            {
                OnSysUserIDChanging(value);
                ReportPropertyChanging("SysUserID");
                _SysUserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SysUserID");
                OnSysUserIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _SysUserID;
        partial void OnSysUserIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSysUserIDChanged();
    
        #endregion
    
        #region 导航属性
    
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WORDMEM_RELATIONS_STUDENT", "Student")]
        public Student Student
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_STUDENT", "Student").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_STUDENT", "Student").Value = value;
            }
        }
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Student> StudentReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_STUDENT", "Student");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Student>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_STUDENT", "Student", value);
                }
            }
        }

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_WORDMEM_RELATIONS_WORDDICT", "WordDict")]
        public WordDict WordDict
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordDict>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_WORDDICT", "WordDict").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordDict>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_WORDDICT", "WordDict").Value = value;
            }
        }
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<WordDict> WordDictReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordDict>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_WORDDICT", "WordDict");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WordDict>("WriteSysUnDBModel.FK_WORDMEM_RELATIONS_WORDDICT", "WordDict", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}

#pragma warning restore 1591
