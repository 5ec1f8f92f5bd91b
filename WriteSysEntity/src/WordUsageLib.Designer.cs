#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    /// <summary>
    /// 单体的用法(例如 can,have,are 的用法只学习语法书上的一个用法(作谓动词))
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordUsageLib")]
    public partial class WordUsageLib : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的“单体的用法(例如 can,have,are 的用法只学习语法书上的一个用法(作谓动词))”对象。
        /// </summary>
        /// <param name="wordUsageId">WordUsageId 属性的初始值。</param>
        public static WordUsageLib CreateWordUsageLib(global::System.Int32 wordUsageId)
        {
            WordUsageLib wordUsageLib = new WordUsageLib();
            wordUsageLib.WordUsageId = wordUsageId;
            return wordUsageLib;
        }

        #endregion

        #region 标量属性
        /// <summary>
        /// 没有为此属性添加任何文档注释。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WordUsageId
        {
            get
            {
                return _WordUsageId;
            }
            set
            {
                if (_WordUsageId != value)
                {
                    OnWordUsageIdChanging(value);
                    ReportPropertyChanging("WordUsageId");
                    _WordUsageId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WordUsageId");
                    OnWordUsageIdChanged();
                }
            }
        }
        private global::System.Int32 _WordUsageId;
        partial void OnWordUsageIdChanging(global::System.Int32 value);
        partial void OnWordUsageIdChanged();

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
        public global::System.String WordUsageContent
        {
            get
            {
                return _WordUsageContent;
            }
            set
            {
                OnWordUsageContentChanging(value);
                ReportPropertyChanging("WordUsageContent");
                _WordUsageContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordUsageContent");
                OnWordUsageContentChanged();
            }
        }
        private global::System.String _WordUsageContent;
        partial void OnWordUsageContentChanging(global::System.String value);
        partial void OnWordUsageContentChanged();
    
        #endregion
    
    }

    #endregion

    
}

#pragma warning restore 1591
