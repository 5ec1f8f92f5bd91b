#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    /// <summary>
    /// 词性(WordShape)
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordShape")]
    public partial class WordShape : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的“词性(WordShape)”对象。
        /// </summary>
        /// <param name="wordShapeId">WordShapeId 属性的初始值。</param>
        public static WordShape CreateWordShape(global::System.Int32 wordShapeId)
        {
            WordShape wordShape = new WordShape();
            wordShape.WordShapeId = wordShapeId;
            return wordShape;
        }

        #endregion

        #region 标量属性
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WordShapeId
        {
            get
            {
                return _WordShapeId;
            }
            set
            {
                if (_WordShapeId != value)
                {
                    OnWordShapeIdChanging(value);
                    ReportPropertyChanging("WordShapeId");
                    _WordShapeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordShapeId");
                    OnWordShapeIdChanged();
                }
            }
        }
        private global::System.Int32 _WordShapeId;
        partial void OnWordShapeIdChanging(global::System.Int32 value);
        partial void OnWordShapeIdChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WordContent
        {
            get
            {
                return _WordContent;
            }
            set
            {
                OnWordContentChanging(value);
                ReportPropertyChanging("WordContent");
                _WordContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordContent");
                OnWordContentChanged();
            }
        }
        private global::System.String _WordContent;
        partial void OnWordContentChanging(global::System.String value);
        partial void OnWordContentChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WordTypeName
        {
            get
            {
                return _WordTypeName;
            }
            set
            {
                OnWordTypeNameChanging(value);
                ReportPropertyChanging("WordTypeName");
                _WordTypeName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordTypeName");
                OnWordTypeNameChanged();
            }
        }
        private global::System.String _WordTypeName;
        partial void OnWordTypeNameChanging(global::System.String value);
        partial void OnWordTypeNameChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WordMem
        {
            get
            {
                return _WordMem;
            }
            set
            {
                OnWordMemChanging(value);
                ReportPropertyChanging("WordMem");
                _WordMem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordMem");
                OnWordMemChanged();
            }
        }
        private global::System.String _WordMem;
        partial void OnWordMemChanging(global::System.String value);
        partial void OnWordMemChanged();
    
        #endregion
    
    }

    #endregion

    
}

#pragma warning restore 1591
