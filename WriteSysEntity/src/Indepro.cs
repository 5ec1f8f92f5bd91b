/*
 * Represents the Indepro entity of the WriteSysUnDBModel model as a change-tracked object with an
 * integer key and two optional strings, IndeproContent and IndeproPlag. It has no navigation
 * members, and each setter reports its change to the tracker before and after writing the field.
 */
#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable, global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Indepro")]
    public partial class Indepro : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Indepro object.
        /// </summary>
        /// <param name="indeproId">Initial value of the IndeproId property.</param>
        public static Indepro CreateIndepro(global::System.Int32 indeproId)
        {
            // Only the key is set; both strings start as null on the detached object.
            Indepro indepro = new Indepro();
            // An indeproId of 0 matches the default field value, so the guarded setter raises no
            // events for it.
            indepro.IndeproId = indeproId;
            return indepro;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IndeproId
        {
            get
            {
                return _IndeproId;
            }
            set
            {
                // Writing the current key again is skipped entirely; any other value runs the full
                // notification sequence.
                if (_IndeproId != value)
                {
                    OnIndeproIdChanging(value);
                    ReportPropertyChanging("IndeproId");
                    _IndeproId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IndeproId");
                    OnIndeproIdChanged();
                }
            }
        }
        private global::System.Int32 _IndeproId;
        partial void OnIndeproIdChanging(global::System.Int32 value);
        partial void OnIndeproIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String IndeproContent
        {
            get
            {
                return _IndeproContent;
            }
            set
            {
                // No guard on this setter, so the same content assigned twice is reported twice.
                OnIndeproContentChanging(value);
                ReportPropertyChanging("IndeproContent");
                // The true argument lets the content be null.
                _IndeproContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IndeproContent");
                OnIndeproContentChanged();
            }
        }
        private global::System.String _IndeproContent;
        partial void OnIndeproContentChanging(global::System.String value);
        partial void OnIndeproContentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String IndeproPlag
        {
            get
            {
                return _IndeproPlag;
            }
            set
            {
                OnIndeproPlagChanging(value);
                ReportPropertyChanging("IndeproPlag");
                // IndeproPlag validates with nulls allowed, exactly like IndeproContent.
                _IndeproPlag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IndeproPlag");
                OnIndeproPlagChanged();
            }
        }
        private global::System.String _IndeproPlag;
        partial void OnIndeproPlagChanging(global::System.String value);
        partial void OnIndeproPlagChanged();

        #endregion

    }

    #endregion

    
}
