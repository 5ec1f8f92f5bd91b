#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    /// <summary>
    /// 写作知识库(WriteKnowledge)
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WriteKnowledge")]
    public partial class WriteKnowledge : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的“写作知识库(WriteKnowledge)”对象。
        /// </summary>
        /// <param name="writeKnowledgeID">WriteKnowledgeID 属性的初始值。</param>
        /// <param name="writeKnowledgeTitle">WriteKnowledgeTitle 属性的初始值。</param>
        public static WriteKnowledge CreateWriteKnowledge(global::System.Int32 writeKnowledgeID, global::System.String writeKnowledgeTitle)
        {
            WriteKnowledge writeKnowledge = new WriteKnowledge();
            writeKnowledge.WriteKnowledgeID = writeKnowledgeID;
            writeKnowledge.WriteKnowledgeTitle = writeKnowledgeTitle;
            return writeKnowledge;
        }

        #endregion

        #region 标量属性
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WriteKnowledgeID
        {
            get
            {
                return _WriteKnowledgeID;
            }
            set
            {
                if (_WriteKnowledgeID != value)
                {
                    OnWriteKnowledgeIDChanging(value);
                    ReportPropertyChanging("WriteKnowledgeID");
                    _WriteKnowledgeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WriteKnowledgeID");
                    OnWriteKnowledgeIDChanged();
                }
            }
        }
        private global::System.Int32 _WriteKnowledgeID;
        partial void OnWriteKnowledgeIDChanging(global::System.Int32 value);
        partial void OnWriteKnowledgeIDChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WriteKnowledgeTitle
        {
            get
            {
                return _WriteKnowledgeTitle;
            }
            set
            {
                OnWriteKnowledgeTitleChanging(value);
                ReportPropertyChanging("WriteKnowledgeTitle");
                _WriteKnowledgeTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WriteKnowledgeTitle");
                OnWriteKnowledgeTitleChanged();
            }
        }
        private global::System.String _WriteKnowledgeTitle;
        partial void OnWriteKnowledgeTitleChanging(global::System.String value);
        partial void OnWriteKnowledgeTitleChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WriteKnowledgeContent
        {
            get
            {
                return _WriteKnowledgeContent;
            }
            set
            {
                OnWriteKnowledgeContentChanging(value);
                ReportPropertyChanging("WriteKnowledgeContent");
                _WriteKnowledgeContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WriteKnowledgeContent");
                OnWriteKnowledgeContentChanged();
            }
        }
        private global::System.String _WriteKnowledgeContent;
        partial void OnWriteKnowledgeContentChanging(global::System.String value);
        partial void OnWriteKnowledgeContentChanged();
    
        #endregion
    
    }

    #endregion

    
}

#pragma warning restore 1591
