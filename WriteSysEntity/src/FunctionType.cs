/*
 * Represents the FunctionType entity of the WriteSysUnDBModel model: an integer key, a nullable
 * FunctionId, optional text, a single related Function and a collection of FunctionWord entities.
 * Scalar setters bracket each field write with tracker reports and partial hooks. The Function
 * link is reached two ways over the same FK_FunctionType_Function relationship: as the entity
 * itself through Function, or as the EntityReference through FunctionReference. FunctionWord
 * entities point back here through their own reference.
 */
#pragma warning disable 1591

using System;

namespace WriteSysEntity.DB
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable, global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="FunctionType")]
    public partial class FunctionType : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new FunctionType object.
        /// </summary>
        /// <param name="functionTypeId">Initial value of the FunctionTypeId property.</param>
        public static FunctionType CreateFunctionType(global::System.Int32 functionTypeId)
        {
            // Only the key is set; FunctionId and FunctionTypeText are nullable and remain null on
            // the new, detached object.
            FunctionType functionType = new FunctionType();
            functionType.FunctionTypeId = functionTypeId;
            return functionType;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 FunctionTypeId
        {
            get
            {
                return _FunctionTypeId;
            }
            set
            {
                // Equal key values skip the whole notification sequence.
                if (_FunctionTypeId != value)
                {
                    OnFunctionTypeIdChanging(value);
                    ReportPropertyChanging("FunctionTypeId");
                    _FunctionTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FunctionTypeId");
                    OnFunctionTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _FunctionTypeId;
        partial void OnFunctionTypeIdChanging(global::System.Int32 value);
        partial void OnFunctionTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> FunctionId
        {
            get
            {
                return _FunctionId;
            }
            set
            {
                // This nullable id has no guard, so assigning null or the same number still raises
                // both reports; this setter itself only writes the field and does not touch the
                // Function reference.
                OnFunctionIdChanging(value);
                ReportPropertyChanging("FunctionId");
                // For a Nullable<Int32> the validation returns the value as is, null included.
                _FunctionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FunctionId");
                OnFunctionIdChanged();
            }
        }
        private Nullable<global::System.Int32> _FunctionId;
        partial void OnFunctionIdChanging(Nullable<global::System.Int32> value);
        partial void OnFunctionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FunctionTypeText
        {
            get
            {
                return _FunctionTypeText;
            }
            set
            {
                OnFunctionTypeTextChanging(value);
                ReportPropertyChanging("FunctionTypeText");
                // The true argument lets the text be null without an exception.
                _FunctionTypeText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FunctionTypeText");
                OnFunctionTypeTextChanged();
            }
        }
        private global::System.String _FunctionTypeText;
        partial void OnFunctionTypeTextChanging(global::System.String value);
        partial void OnFunctionTypeTextChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FunctionType_Function", "Function")]
        public global::WriteSysEntity.DB.Function Function
        {
            get
            {
                // Reads the Value of the EntityReference, which is null when no Function is
                // related or the related one has not been loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Function>("WriteSysUnDBModel.FK_FunctionType_Function", "Function").Value;
            }
            // Writes through the same reference; assigning null removes the link, and assigning a
            // Function relates the two entities in the relationship manager.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Function>("WriteSysUnDBModel.FK_FunctionType_Function", "Function").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::WriteSysEntity.DB.Function> FunctionReference
        {
            get
            {
                // Exposes the EntityReference itself, which callers need for operations on the
                // link rather than the entity, such as loading it; Browsable(false) hides it from
                // property grids, and DataMember includes it in data-contract serialization,
                // unlike the Function property.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Function>("WriteSysUnDBModel.FK_FunctionType_Function", "Function");
            }
            set
            {
                // Null is ignored; a non-null reference is registered under the same relationship
                // and role strings as the getter uses.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::WriteSysEntity.DB.Function>("WriteSysUnDBModel.FK_FunctionType_Function", "Function", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FunctionWord_FunctionType", "FunctionWord")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::WriteSysEntity.DB.FunctionWord> FunctionWord
        {
            get
            {
                // Returns the FunctionWord collection on FK_FunctionWord_FunctionType, the
                // relationship whose single end is FunctionWord.FunctionType.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::WriteSysEntity.DB.FunctionWord>("WriteSysUnDBModel.FK_FunctionWord_FunctionType", "FunctionWord");
            }
            set
            {
                // A null assignment leaves the existing collection in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::WriteSysEntity.DB.FunctionWord>("WriteSysUnDBModel.FK_FunctionWord_FunctionType", "FunctionWord", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
