#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    /// <summary>
    /// 近反义词库(WordNearAntonymLib)
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordNearAntonymLib")]
    public partial class WordNearAntonymLib : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的“近反义词库(WordNearAntonymLib)”对象。
        /// </summary>
        /// <param name="wordNearAntonymLibId">WordNearAntonymLibId 属性的初始值。</param>
        public static WordNearAntonymLib CreateWordNearAntonymLib(global::System.Int32 wordNearAntonymLibId)
        {
            WordNearAntonymLib wordNearAntonymLib = new WordNearAntonymLib();
            wordNearAntonymLib.WordNearAntonymLibId = wordNearAntonymLibId;
            return wordNearAntonymLib;
        }

        #endregion

        #region 标量属性
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WordNearAntonymLibId
        {
            get
            {
                return _WordNearAntonymLibId;
            }
            set
            {
                if (_WordNearAntonymLibId != value)
                {
                    OnWordNearAntonymLibIdChanging(value);
                    ReportPropertyChanging("WordNearAntonymLibId");
                    _WordNearAntonymLibId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordNearAntonymLibId");
                    OnWordNearAntonymLibIdChanged();
                }
            }
        }
        private global::System.Int32 _WordNearAntonymLibId;
        partial void OnWordNearAntonymLibIdChanging(global::System.Int32 value);
        partial void OnWordNearAntonymLibIdChanged();

        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Word
        {
            get
            {
                return _Word;
            }
            set
            {
                OnWordChanging(value);
                ReportPropertyChanging("Word");
                _Word = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Word");
                OnWordChanged();
            }
        }
        private global::System.String _Word;
        partial void OnWordChanging(global::System.String value);
        partial void OnWordChanged();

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
        public global::System.String WordType
        {
            get
            {
                return _WordType;
            }
            set
            {
                OnWordTypeChanging(value);
                ReportPropertyChanging("WordType");
                _WordType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordType");
                OnWordTypeChanged();
            }
        }
        private global::System.String _WordType;
        partial void OnWordTypeChanging(global::System.String value);
        partial void OnWordTypeChanged();
    
        #endregion
    
    }

    #endregion

    
}

#pragma warning restore 1591
