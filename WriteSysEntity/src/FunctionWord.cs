/*
 * Represents the FunctionWord entity of the WriteSysUnDBModel model: an integer key, a nullable
 * FunctionTypeId, five optional strings, a single related FunctionType and a collection of
 * FunctionWordType entities. Every scalar setter calls a changing hook, reports the change,
 * validates, writes the field, reports again and calls a changed hook. Only the key setter first
 * checks whether the value differs. Both navigation members resolve through the
 * RelationshipManager by relationship name and role, and FunctionWordType entities point back here
 * through their FunctionWord reference.
 */
#pragma warning disable 1591

using System;

namespace WriteSysEntity.DB
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable, global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="FunctionWord")]
    public partial class FunctionWord : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new FunctionWord object.
        /// </summary>
        /// <param name="functionWordId">Initial value of the FunctionWordId property.</param>
        public static FunctionWord CreateFunctionWord(global::System.Int32 functionWordId)
        {
            // Only the key is required, so it is the only member set; the five strings and
            // FunctionTypeId start as null on the detached object.
            FunctionWord functionWord = new FunctionWord();
            // CreateFunctionWord(0) leaves the default 0 in place without raising any events,
            // because the key setter's guard finds no difference.
            functionWord.FunctionWordId = functionWordId;
            return functionWord;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 FunctionWordId
        {
            get
            {
                return _FunctionWordId;
            }
            set
            {
                // The comparison keeps an unchanged key from being reported; any different value,
                // including a move to or from 0, goes through the full sequence.
                if (_FunctionWordId != value)
                {
                    OnFunctionWordIdChanging(value);
                    ReportPropertyChanging("FunctionWordId");
                    _FunctionWordId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FunctionWordId");
                    OnFunctionWordIdChanged();
                }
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
        public Nullable<global::System.Int32> FunctionTypeId
        {
            get
            {
                return _FunctionTypeId;
            }
            set
            {
                // Unguarded: writing the same FunctionTypeId, or null twice, still reports a
                // change each time.
                OnFunctionTypeIdChanging(value);
                ReportPropertyChanging("FunctionTypeId");
                // Nullable validation passes null through, so the word can be left without a type
                // id.
                _FunctionTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FunctionTypeId");
                OnFunctionTypeIdChanged();
            }
        }
        private Nullable<global::System.Int32> _FunctionTypeId;
        partial void OnFunctionTypeIdChanging(Nullable<global::System.Int32> value);
        partial void OnFunctionTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FunctionWordText
        {
            get
            {
                return _FunctionWordText;
            }
            set
            {
                // The hook receives the new text before the old one is replaced, so a partial
                // implementation elsewhere can compare the two by reading the property.
                OnFunctionWordTextChanging(value);
                ReportPropertyChanging("FunctionWordText");
                // All five string properties of this entity validate with nulls allowed, so
                // clearing any of them never throws.
                _FunctionWordText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FunctionWordText");
                OnFunctionWordTextChanged();
            }
        }
        private global::System.String _FunctionWordText;
        partial void OnFunctionWordTextChanging(global::System.String value);
        partial void OnFunctionWordTextChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Meaning
        {
            get
            {
                return _Meaning;
            }
            set
            {
                OnMeaningChanging(value);
                ReportPropertyChanging("Meaning");
                // Same sequence as the other strings; null is accepted by the true argument.
                _Meaning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Meaning");
                OnMeaningChanged();
            }
        }
        private global::System.String _Meaning;
        partial void OnMeaningChanging(global::System.String value);
        partial void OnMeaningChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Mem
        {
            get
            {
                return _Mem;
            }
            set
            {
                OnMemChanging(value);
                ReportPropertyChanging("Mem");
                // Mem follows the same unguarded, null-accepting write path as the other strings.
                _Mem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mem");
                OnMemChanged();
            }
        }
        private global::System.String _Mem;
        partial void OnMemChanging(global::System.String value);
        partial void OnMemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PartOfSpeech
        {
            get
            {
                return _PartOfSpeech;
            }
            set
            {
                OnPartOfSpeechChanging(value);
                ReportPropertyChanging("PartOfSpeech");
                // PartOfSpeech is a free string here; this setter checks nothing beyond what the
                // partial hook may add.
                _PartOfSpeech = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PartOfSpeech");
                OnPartOfSpeechChanged();
            }
        }
        private global::System.String _PartOfSpeech;
        partial void OnPartOfSpeechChanging(global::System.String value);
        partial void OnPartOfSpeechChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                OnRemarkChanging(value);
                ReportPropertyChanging("Remark");
                // Remark uses the same null-accepting validation; assigning an equal value still
                // reports a change.
                _Remark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
                OnRemarkChanged();
            }
        }
        private global::System.String _Remark;
        partial void OnRemarkChanging(global::System.String value);
        partial void OnRemarkChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FunctionWord_FunctionType", "FunctionType")]
        public global::WriteSysEntity.DB.FunctionType FunctionType
        {
            get
            {
                // Returns the related FunctionType through the reference's Value, which is null
                // when there is none or it has not been loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.FunctionType>("WriteSysUnDBModel.FK_FunctionWord_FunctionType", "FunctionType").Value;
            }
            // Assigning null detaches the word from its FunctionType; assigning an entity relates
            // them on FK_FunctionWord_FunctionType.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.FunctionType>("WriteSysUnDBModel.FK_FunctionWord_FunctionType", "FunctionType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::WriteSysEntity.DB.FunctionType> FunctionTypeReference
        {
            get
            {
                // The EntityReference behind FunctionType, exposed for work on the link itself; it
                // is hidden from property grids and included as a data member.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.FunctionType>("WriteSysUnDBModel.FK_FunctionWord_FunctionType", "FunctionType");
            }
            set
            {
                // Null is ignored; a non-null reference is registered under the FunctionType role
                // of the same relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::WriteSysEntity.DB.FunctionType>("WriteSysUnDBModel.FK_FunctionWord_FunctionType", "FunctionType", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FunctionWordType_FunctionWord", "FunctionWordType")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::WriteSysEntity.DB.FunctionWordType> FunctionWordType
        {
            get
            {
                // Unlike the collections on the other entities here, this one carries DataMember,
                // so data-contract serialization of a FunctionWord includes its FunctionWordType
                // entities, while XmlIgnore and SoapIgnore still keep it out of XML and SOAP
                // output.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::WriteSysEntity.DB.FunctionWordType>("WriteSysUnDBModel.FK_FunctionWordType_FunctionWord", "FunctionWordType");
            }
            set
            {
                // A null value is dropped; a non-null collection is registered under the
                // FunctionWordType role of FK_FunctionWordType_FunctionWord.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::WriteSysEntity.DB.FunctionWordType>("WriteSysUnDBModel.FK_FunctionWordType_FunctionWord", "FunctionWordType", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
