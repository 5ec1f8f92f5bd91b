/*
 * Represents the Interrogative entity of the WriteSysUnDBModel model: an integer key named
 * InterrogativeID and a required Word string. There are no navigation members, and both setters
 * report their changes to the tracker around the field write.
 */
#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable, global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Interrogative")]
    public partial class Interrogative : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Interrogative object.
        /// </summary>
        /// <param name="interrogativeID">Initial value of the InterrogativeID property.</param>
        /// <param name="word">Initial value of the Word property.</param>
        public static Interrogative CreateInterrogative(global::System.Int32 interrogativeID, global::System.String word)
        {
            // Builds a detached object and sets both non-nullable members, so a successful call
            // always yields a non-null Word.
            Interrogative interrogative = new Interrogative();
            interrogative.InterrogativeID = interrogativeID;
            // CreateInterrogative(1, null) throws at this line, because the Word setter validates
            // with nulls disallowed.
            interrogative.Word = word;
            return interrogative;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InterrogativeID
        {
            get
            {
                return _InterrogativeID;
            }
            set
            {
                // A repeated key value skips the hooks and both reports.
                if (_InterrogativeID != value)
                {
                    OnInterrogativeIDChanging(value);
                    ReportPropertyChanging("InterrogativeID");
                    _InterrogativeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("InterrogativeID");
                    OnInterrogativeIDChanged();
                }
            }
        }
        private global::System.Int32 _InterrogativeID;
        partial void OnInterrogativeIDChanging(global::System.Int32 value);
        partial void OnInterrogativeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Word
        {
            get
            {
                return _Word;
            }
            set
            {
                // Unguarded, so re-assigning the same word still reports a change.
                OnWordChanging(value);
                ReportPropertyChanging("Word");
                // The false argument rejects null with a ConstraintException after the changing
                // report but before the field changes, so the old word is kept.
                _Word = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Word");
                OnWordChanged();
            }
        }
        private global::System.String _Word;
        partial void OnWordChanging(global::System.String value);
        partial void OnWordChanged();

        #endregion

    }

    #endregion

    
}
