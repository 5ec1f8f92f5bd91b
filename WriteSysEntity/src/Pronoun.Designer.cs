namespace WriteSysEntity.DB {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Pronoun")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Pronoun : EntityObject {
        /// <summary>
        /// Create a new Pronoun object.
        /// </summary>
        /// <param name="pronounID">Initial value of the PronounID property.</param>
        /// <param name="word">Initial value of the Word property.</param>
        public static Pronoun CreatePronoun(global::System.Int32 pronounID, global::System.String word) {
            Pronoun pronoun = new Pronoun();
            pronoun.PronounID = pronounID;
            pronoun.Word = word;
            return pronoun;
        }
        private Int32 _PronounID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 PronounID {
            get {
                return _PronounID;
            }
            set {
                if (_PronounID != value) {
                    OnPronounIDChanging(value);
                    ReportPropertyChanging("PronounID");
                    _PronounID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PronounID");
                    OnPronounIDChanged();
                }
            }
        }
        partial void OnPronounIDChanging(global::System.Int32 value);
        partial void OnPronounIDChanged();
        private String _Word;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Word {
            get {
                return _Word;
            }
            set {
                OnWordChanging(value);
                ReportPropertyChanging("Word");
                _Word = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Word");
                OnWordChanged();
            }
        }
        partial void OnWordChanging(global::System.String value);
        partial void OnWordChanged();
    }
}
