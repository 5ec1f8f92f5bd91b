/*
 * Represents the Function entity of the WriteSysUnDBModel model: an integer key, optional content
 * text and the collection of FunctionType entities on the FK_FunctionType_Function relationship.
 * Setters report each change to the tracker before and after writing the field, and the collection
 * is reached only through the RelationshipManager. FunctionType holds the matching single
 * reference back to this type.
 */
#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable, global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Function")]
    public partial class Function : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Function object.
        /// </summary>
        /// <param name="functionId">Initial value of the FunctionId property.</param>
        public static Function CreateFunction(global::System.Int32 functionId)
        {
            // Sets only the key on a new, detached object; FunctionContent is nullable and stays
            // null.
            Function function = new Function();
            // A functionId of 0 equals the field's default, so the guarded setter raises no events
            // for it.
            function.FunctionId = functionId;
            return function;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 FunctionId
        {
            get
            {
                return _FunctionId;
            }
            set
            {
                // Assigning the same id is a no-op; a different id runs hook, report, write,
                // report, hook in that order.
                if (_FunctionId != value)
                {
                    OnFunctionIdChanging(value);
                    ReportPropertyChanging("FunctionId");
                    _FunctionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FunctionId");
                    OnFunctionIdChanged();
                }
            }
        }
        private global::System.Int32 _FunctionId;
        partial void OnFunctionIdChanging(global::System.Int32 value);
        partial void OnFunctionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FunctionContent
        {
            get
            {
                return _FunctionContent;
            }
            set
            {
                // No equality guard here, so re-assigning identical content still raises both
                // reports.
                OnFunctionContentChanging(value);
                ReportPropertyChanging("FunctionContent");
                // Null is allowed by the true argument, so content can be cleared without an
                // exception.
                _FunctionContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FunctionContent");
                OnFunctionContentChanged();
            }
        }
        private global::System.String _FunctionContent;
        partial void OnFunctionContentChanging(global::System.String value);
        partial void OnFunctionContentChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FunctionType_Function", "FunctionType")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::WriteSysEntity.DB.FunctionType> FunctionType
        {
            get
            {
                // Returns the FunctionType collection for the Function side of
                // FK_FunctionType_Function; the same relationship name appears on
                // FunctionType.Function and FunctionType.FunctionReference from the other end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::WriteSysEntity.DB.FunctionType>("WriteSysUnDBModel.FK_FunctionType_Function", "FunctionType");
            }
            set
            {
                // Null is ignored, so the collection cannot be replaced with nothing; a non-null
                // value is registered under the same relationship and role strings.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::WriteSysEntity.DB.FunctionType>("WriteSysUnDBModel.FK_FunctionType_Function", "FunctionType", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
