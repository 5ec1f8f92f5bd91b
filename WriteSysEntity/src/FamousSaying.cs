/*
 * Maps the FamousSaying entity of WriteSysUnDBModel onto an EntityObject whose only required
 * member is its integer key. FamousContent, FamousSource, PrepareIntOne and PrepareStringOne all
 * accept null. Each setter notifies the change tracker before and after its write, and the factory
 * fills just the key.
 */
#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="FamousSaying")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class FamousSaying : global::System.Data.Objects.DataClasses.EntityObject
    {
        
        #region Factory Method
    
        /// <summary>
        /// Returns a detached instance whose other members are all null. For example,
        /// CreateFamousSaying(7) yields FamousSayingId 7 with FamousContent, FamousSource,
        /// PrepareIntOne and PrepareStringOne unset.
        /// </summary>
        public static FamousSaying CreateFamousSaying(int famousSayingId)
        {
            FamousSaying famousSaying = new FamousSaying();
            famousSaying.FamousSayingId = famousSayingId;
            return famousSaying;
        }

        #endregion

        #region 简单属性
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int FamousSayingId
        {
            get
            {
                return _FamousSayingId;
            }
            set
            {
                // Equality check: re-assigning the current key raises no change events, while any
                // different int is reported and then stored.
                if (_FamousSayingId != value)
                {
                    this.ReportPropertyChanging("FamousSayingId");
                    _FamousSayingId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("FamousSayingId");
                }
            }
        }
        private int _FamousSayingId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string FamousContent
        {
            get
            {
                return _FamousContent;
            }
            set
            {
                this.ReportPropertyChanging("FamousContent");
                // Passing true to SetValidValue means null is stored as given, so a saying may
                // have no content. No length limit is applied in this setter.
                _FamousContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FamousContent");
            }
        }
        private string _FamousContent;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string FamousSource
        {
            get
            {
                return _FamousSource;
            }
            set
            {
                this.ReportPropertyChanging("FamousSource");
                // Same nullable string handling as FamousContent. Source and content are set
                // independently, and neither requires the other.
                _FamousSource = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FamousSource");
            }
        }
        private string _FamousSource;
    
        /// <summary>
        /// Nullable int that is null until assigned; SetValidValue passes any int through without a
        /// range check.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> PrepareIntOne
        {
            get
            {
                return _PrepareIntOne;
            }
            set
            {
                this.ReportPropertyChanging("PrepareIntOne");
                _PrepareIntOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrepareIntOne");
            }
        }
        private global::System.Nullable<int> _PrepareIntOne;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string PrepareStringOne
        {
            get
            {
                return _PrepareStringOne;
            }
            set
            {
                this.ReportPropertyChanging("PrepareStringOne");
                // Nullable string. Its setter raises both notifications even when the new value
                // equals the old one.
                _PrepareStringOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PrepareStringOne");
            }
        }
        private string _PrepareStringOne;

        #endregion

    }
    
    #endregion
    
    
}
