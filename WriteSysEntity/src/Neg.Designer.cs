namespace WriteSysEntity.DB {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Neg")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Neg : EntityObject {
        /// <summary>
        /// Create a new Neg object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static Neg CreateNeg(global::System.Int32 id) {
            Neg neg = new Neg();
            neg.id = id;
            return neg;
        }
        private Int32 _id;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 id {
            get {
                return _id;
            }
            set {
                if (_id != value) {
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
        private String _negContent;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String negContent {
            get {
                return _negContent;
            }
            set {
                OnnegContentChanging(value);
                ReportPropertyChanging("negContent");
                _negContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("negContent");
                OnnegContentChanged();
            }
        }
        partial void OnnegContentChanging(global::System.String value);
        partial void OnnegContentChanged();
    }
}
