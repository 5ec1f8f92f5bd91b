/*
 * Maps the ConfusedWordMean entity of the WriteSysUnDBModel model onto an Entity Framework
 * EntityObject that holds an integer key and an optional string. Each setter runs a partial
 * Changing hook, then ReportPropertyChanging, then stores the value through SetValidValue, then
 * ReportPropertyChanged, then a partial Changed hook. The ConfusedWordLib collection has no field
 * of its own. It is looked up in the relationship manager under the
 * FK_ConfusedWordLib_ConfusedWordMean association.
 */
namespace WriteSysEntity.DB {

    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ConfusedWordMean")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ConfusedWordMean : EntityObject {

        #region Factory Method
    
        /// <summary>
        /// Create a new ConfusedWordMean object.
        /// </summary>
        /// <param name="confusedWordMeanId">Initial value of the ConfusedWordMeanId property.</param>
        public static ConfusedWordMean CreateConfusedWordMean(global::System.Int32 confusedWordMeanId) {
            // Only the key is required at creation. For example, CreateConfusedWordMean(0) leaves
            // the key at 0 and raises no change notice, because the setter's equality check sees
            // that the field already holds the default 0.
            ConfusedWordMean confusedWordMean = new ConfusedWordMean();
            confusedWordMean.ConfusedWordMeanId = confusedWordMeanId;
            return confusedWordMean;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes this the entity key, and IsNullable=false marks it as
        /// always present in the model.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ConfusedWordMeanId {
            get {
                return _ConfusedWordMeanId;
            }
            set {
                // Skipping equal values keeps an unchanged key from reaching the change tracker.
                // The non-key setters below have no such check and report every assignment.
                if (_ConfusedWordMeanId != value) {
                    OnConfusedWordMeanIdChanging(value);
                    ReportPropertyChanging("ConfusedWordMeanId");
                    _ConfusedWordMeanId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfusedWordMeanId");
                    OnConfusedWordMeanIdChanged();
                }
            }
        }
        private global::System.Int32 _ConfusedWordMeanId;
        /// <summary>
        /// These are partial hook methods. If no other part of this partial class implements them,
        /// the compiler removes their calls from the setter.
        /// </summary>
        partial void OnConfusedWordMeanIdChanging(global::System.Int32 value);
        partial void OnConfusedWordMeanIdChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ConfusedWordMeanStr {
            get {
                return _ConfusedWordMeanStr;
            }
            set {
                OnConfusedWordMeanStrChanging(value);
                ReportPropertyChanging("ConfusedWordMeanStr");
                // Passing true marks the string as nullable, so SetValidValue stores null here
                // instead of throwing.
                _ConfusedWordMeanStr = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConfusedWordMeanStr");
                OnConfusedWordMeanStrChanged();
            }
        }
        private global::System.String _ConfusedWordMeanStr;
        partial void OnConfusedWordMeanStrChanging(global::System.String value);
        partial void OnConfusedWordMeanStrChanged();

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ConfusedWordLib_ConfusedWordMean", "ConfusedWordLib")]
        public EntityCollection<ConfusedWordLib> ConfusedWordLib {
            get {
                // Each read asks the relationship manager for the collection instead of caching
                // it, so every caller sees the same live relationship end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfusedWordLib>("WriteSysUnDBModel.FK_ConfusedWordLib_ConfusedWordMean", "ConfusedWordLib");
            }
            set {
                // A null assignment is ignored and leaves the current collection in place. A
                // non-null collection is installed with InitializeRelatedCollection rather than
                // being copied item by item.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfusedWordLib>("WriteSysUnDBModel.FK_ConfusedWordLib_ConfusedWordMean", "ConfusedWordLib", value);
                }
            }
        }

        #endregion
    }
}
