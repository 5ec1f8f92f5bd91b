/*
 * Represents the FunctionWordType entity of the WriteSysUnDBModel model: an integer key, a
 * required integer FunctionWordId, optional text, a nullable integer FunctionWordTypeName and a
 * single related FunctionWord. The two non-nullable members are the ones the factory takes. Scalar
 * setters bracket the field write with tracker reports and partial hooks. The FunctionWord link is
 * available as the entity through FunctionWord and as the EntityReference through
 * FunctionWordReference, both over FK_FunctionWordType_FunctionWord.
 */
#pragma warning disable 1591

using System;

namespace WriteSysEntity.DB
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable, global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="FunctionWordType")]
    public partial class FunctionWordType : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new FunctionWordType object.
        /// </summary>
        /// <param name="functionWordTypeId">Initial value of the FunctionWordTypeId property.</param>
        /// <param name="functionWordId">Initial value of the FunctionWordId property.</param>
        public static FunctionWordType CreateFunctionWordType(global::System.Int32 functionWordTypeId, global::System.Int32 functionWordId)
        {
            // Creates a detached object and sets the key and FunctionWordId, in that order.
            FunctionWordType functionWordType = new FunctionWordType();
            functionWordType.FunctionWordTypeId = functionWordTypeId;
            // Because only the key setter has a guard, CreateFunctionWordType(0, 0) raises no
            // events for the key but still reports a FunctionWordId change from 0 to 0.
            functionWordType.FunctionWordId = functionWordId;
            return functionWordType;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 FunctionWordTypeId
        {
            get
            {
                return _FunctionWordTypeId;
            }
            set
            {
                // An unchanged key causes no hook calls and no tracker reports.
                if (_FunctionWordTypeId != value)
                {
                    OnFunctionWordTypeIdChanging(value);
                    ReportPropertyChanging("FunctionWordTypeId");
                    _FunctionWordTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FunctionWordTypeId");
                    OnFunctionWordTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _FunctionWordTypeId;
        partial void OnFunctionWordTypeIdChanging(global::System.Int32 value);
        partial void OnFunctionWordTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 FunctionWordId
        {
            get
            {
                return _FunctionWordId;
            }
            set
            {
                // Unguarded: each assignment reports a change even when the number is the same;
                // this setter writes only the scalar and leaves the FunctionWord reference as it
                // is.
                OnFunctionWordIdChanging(value);
                ReportPropertyChanging("FunctionWordId");
                // A plain Int32, so validation returns it as is and null cannot occur.
                _FunctionWordId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FunctionWordId");
                OnFunctionWordIdChanged();
            }
        }
        private global::System.Int32 _FunctionWordId;
        partial void OnFunctionWordIdChanging(global::System.Int32 value);
        partial void OnFunctionWordIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FunctionWordTypeText
        {
            get
            {
                return _FunctionWordTypeText;
            }
            set
            {
                OnFunctionWordTypeTextChanging(value);
                ReportPropertyChanging("FunctionWordTypeText");
                // Null text is accepted because of the true argument.
                _FunctionWordTypeText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FunctionWordTypeText");
                OnFunctionWordTypeTextChanged();
            }
        }
        private global::System.String _FunctionWordTypeText;
        partial void OnFunctionWordTypeTextChanging(global::System.String value);
        partial void OnFunctionWordTypeTextChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> FunctionWordTypeName
        {
            get
            {
                return _FunctionWordTypeName;
            }
            set
            {
                // FunctionWordTypeName holds a nullable integer, not a string; assigning null is
                // allowed and still reported.
                OnFunctionWordTypeNameChanging(value);
                ReportPropertyChanging("FunctionWordTypeName");
                // Nullable validation returns the value unchanged, null included.
                _FunctionWordTypeName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FunctionWordTypeName");
                OnFunctionWordTypeNameChanged();
            }
        }
        private Nullable<global::System.Int32> _FunctionWordTypeName;
        partial void OnFunctionWordTypeNameChanging(Nullable<global::System.Int32> value);
        partial void OnFunctionWordTypeNameChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FunctionWordType_FunctionWord", "FunctionWord")]
        public global::WriteSysEntity.DB.FunctionWord FunctionWord
        {
            get
            {
                // Null when no FunctionWord is related or the related one has not been loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.FunctionWord>("WriteSysUnDBModel.FK_FunctionWordType_FunctionWord", "FunctionWord").Value;
            }
            // Assigning null removes the link to the FunctionWord; assigning an entity relates the
            // two over FK_FunctionWordType_FunctionWord.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.FunctionWord>("WriteSysUnDBModel.FK_FunctionWordType_FunctionWord", "FunctionWord").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::WriteSysEntity.DB.FunctionWord> FunctionWordReference
        {
            get
            {
                // Returns the EntityReference itself, for operations on the link; hidden from
                // property grids and serialized as a data member.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.FunctionWord>("WriteSysUnDBModel.FK_FunctionWordType_FunctionWord", "FunctionWord");
            }
            set
            {
                // Null is ignored; a non-null reference is registered under the FunctionWord role
                // of the same relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::WriteSysEntity.DB.FunctionWord>("WriteSysUnDBModel.FK_FunctionWordType_FunctionWord", "FunctionWord", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
