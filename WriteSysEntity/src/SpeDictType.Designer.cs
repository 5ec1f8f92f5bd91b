#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SpeDictType")]
    [global::System.Serializable()]
    public partial class SpeDictType : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的 SpeDictType 对象。
        /// </summary>
        /// <param name="speDictTypeId">SpeDictTypeId 属性的初始值。</param>
        public static SpeDictType CreateSpeDictType(int speDictTypeId)
        {
            SpeDictType speDictType = new SpeDictType();
            speDictType.SpeDictTypeId = speDictTypeId;
            return speDictType;
        }

        #endregion

        #region 基元属性
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int SpeDictTypeId
        {
            get
            {
                return _SpeDictTypeId;
            }
            set
            {
                if (_SpeDictTypeId != value)
                {
                    OnSpeDictTypeIdChanging(value);
                    ReportPropertyChanging("SpeDictTypeId");
                    _SpeDictTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SpeDictTypeId");
                    OnSpeDictTypeIdChanged();
                }
            }
        }
        private int _SpeDictTypeId;
        partial void OnSpeDictTypeIdChanging(int value);
        partial void OnSpeDictTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SpeTypeName
        {
            get
            {
                return _SpeTypeName;
            }
            set
            {
                OnSpeTypeNameChanging(value);
                ReportPropertyChanging("SpeTypeName");
                _SpeTypeName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SpeTypeName");
                OnSpeTypeNameChanged();
            }
        }
        private string _SpeTypeName;
        partial void OnSpeTypeNameChanging(string value);
        partial void OnSpeTypeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SpeTypeDesc
        {
            get
            {
                return _SpeTypeDesc;
            }
            set
            {
                OnSpeTypeDescChanging(value);
                ReportPropertyChanging("SpeTypeDesc");
                _SpeTypeDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SpeTypeDesc");
                OnSpeTypeDescChanged();
            }
        }
        private string _SpeTypeDesc;
        partial void OnSpeTypeDescChanging(string value);
        partial void OnSpeTypeDescChanged();

        #endregion

    
    }

    #endregion

    
}

#pragma warning restore 1591
