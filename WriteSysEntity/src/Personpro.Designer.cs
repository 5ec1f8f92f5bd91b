namespace WriteSysEntity.DB {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Personpro")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Personpro : EntityObject {
        /// <summary>
        /// Create a new Personpro object.
        /// </summary>
        /// <param name="personproId">Initial value of the PersonproId property.</param>
        public static Personpro CreatePersonpro(global::System.Int32 personproId) {
            Personpro personpro = new Personpro();
            personpro.PersonproId = personproId;
            return personpro;
        }
        private Int32 _PersonproId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 PersonproId {
            get {
                return _PersonproId;
            }
            set {
                if (_PersonproId != value) {
                    OnPersonproIdChanging(value);
                    ReportPropertyChanging("PersonproId");
                    _PersonproId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PersonproId");
                    OnPersonproIdChanged();
                }
            }
        }
        partial void OnPersonproIdChanging(global::System.Int32 value);
        partial void OnPersonproIdChanged();
        private String _PersonproContent;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String PersonproContent {
            get {
                return _PersonproContent;
            }
            set {
                OnPersonproContentChanging(value);
                ReportPropertyChanging("PersonproContent");
                _PersonproContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PersonproContent");
                OnPersonproContentChanged();
            }
        }
        partial void OnPersonproContentChanging(global::System.String value);
        partial void OnPersonproContentChanged();
        private String _PersonproPlag;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String PersonproPlag {
            get {
                return _PersonproPlag;
            }
            set {
                OnPersonproPlagChanging(value);
                ReportPropertyChanging("PersonproPlag");
                _PersonproPlag = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PersonproPlag");
                OnPersonproPlagChanged();
            }
        }
        partial void OnPersonproPlagChanging(global::System.String value);
        partial void OnPersonproPlagChanged();
        private Nullable<Int32> _PersonproType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> PersonproType {
            get {
                return _PersonproType;
            }
            set {
                OnPersonproTypeChanging(value);
                ReportPropertyChanging("PersonproType");
                _PersonproType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PersonproType");
                OnPersonproTypeChanged();
            }
        }
        partial void OnPersonproTypeChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnPersonproTypeChanged();
    }
}
