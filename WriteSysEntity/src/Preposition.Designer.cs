namespace WriteSysEntity.DB {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Preposition")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Preposition : EntityObject {
        /// <summary>
        /// Create a new Preposition object.
        /// </summary>
        /// <param name="prepositionID">Initial value of the PrepositionID property.</param>
        /// <param name="word">Initial value of the Word property.</param>
        public static Preposition CreatePreposition(global::System.Int32 prepositionID, global::System.String word) {
            Preposition preposition = new Preposition();
            preposition.PrepositionID = prepositionID;
            preposition.Word = word;
            return preposition;
        }
        private Int32 _PrepositionID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 PrepositionID {
            get {
                return _PrepositionID;
            }
            set {
                if (_PrepositionID != value) {
                    OnPrepositionIDChanging(value);
                    ReportPropertyChanging("PrepositionID");
                    _PrepositionID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PrepositionID");
                    OnPrepositionIDChanged();
                }
            }
        }
        partial void OnPrepositionIDChanging(global::System.Int32 value);
        partial void OnPrepositionIDChanged();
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
