/*
 * Represents one StuHisExerCoorConjunction row of the WriteSysUnDBModel as an Entity Framework
 * EntityObject. Its fields are an integer key, a nullable StuHisExerId and a nullable
 * CoorConjunctionContent string. Each scalar setter brackets the store between a partial Changing
 * hook with ReportPropertyChanging and ReportPropertyChanged with a partial Changed hook, which
 * keeps the context's change tracking and any PropertyChanged listeners informed. The owning
 * StuHistoryExer is not stored locally: both navigation members go through the RelationshipManager
 * using the association FK_StuHisExerCoorConjunction_StuHistoryExer.
 */
using System;

namespace WriteSysEntity.DB
{
    #region 实体

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuHisExerCoorConjunction")]
    public partial class StuHisExerCoorConjunction : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerCoorConjunction 对象。
        /// </summary>
        /// <param name="stuHisExerCoorConjunctionId">StuHisExerCoorConjunctionId 属性的初始值。</param>
        public static StuHisExerCoorConjunction CreateStuHisExerCoorConjunction(global::System.Int32 stuHisExerCoorConjunctionId)
        {
            // The factory requires only the key. The other scalars remain null and no
            // StuHistoryExer is linked, which the nullable model columns permit.
            StuHisExerCoorConjunction stuHisExerCoorConjunction = new StuHisExerCoorConjunction();
            stuHisExerCoorConjunction.StuHisExerCoorConjunctionId = stuHisExerCoorConjunctionId;
            return stuHisExerCoorConjunction;
        }

        #endregion

        #region 基元属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 StuHisExerCoorConjunctionId
        {
            get
            {
                return _StuHisExerCoorConjunctionId;
            }
            set
            {
                // The equality guard makes re-assigning the same key a no-op. Setting 12 over an
                // existing 12 raises no events and marks nothing modified.
                if (_StuHisExerCoorConjunctionId != value)
                {
                    // The hook receives the new value while the field still holds the old one.
                    OnStuHisExerCoorConjunctionIdChanging(value);
                    // Announces the coming change before the field is overwritten. The matching
                    // ReportPropertyChanged must follow the store, keeping the pair in this order.
                    ReportPropertyChanging("StuHisExerCoorConjunctionId");
                    // SetValidValue has no constraint to enforce on an Int32, so the value passes
                    // through unchanged.
                    _StuHisExerCoorConjunctionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerCoorConjunctionId");
                    OnStuHisExerCoorConjunctionIdChanged();
                }
            }
        }
        /// <summary>
        /// Holds 0 until assigned, so an entity built without the factory starts with key 0.
        /// </summary>
        private global::System.Int32 _StuHisExerCoorConjunctionId;
        /// <summary>
        /// These partial declarations compile away unless another part of the class implements
        /// them.
        /// </summary>
        partial void OnStuHisExerCoorConjunctionIdChanging(global::System.Int32 value);
        partial void OnStuHisExerCoorConjunctionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> StuHisExerId
        {
            get
            {
                return _StuHisExerId;
            }
            set
            {
                // This setter has no equality guard, so assigning the same value still runs both
                // hooks and both reports.
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                // Null is accepted, matching IsNullable=true in the attribute above.
                _StuHisExerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuHisExerId");
                OnStuHisExerIdChanged();
            }
        }
        private Nullable<global::System.Int32> _StuHisExerId;
        partial void OnStuHisExerIdChanging(Nullable<global::System.Int32> value);
        partial void OnStuHisExerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String CoorConjunctionContent
        {
            get
            {
                return _CoorConjunctionContent;
            }
            set
            {
                OnCoorConjunctionContentChanging(value);
                ReportPropertyChanging("CoorConjunctionContent");
                // The true argument lets null through. It must agree with IsNullable=true, because
                // a false here would make SetValidValue throw on a null assignment.
                _CoorConjunctionContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CoorConjunctionContent");
                OnCoorConjunctionContentChanged();
            }
        }
        /// <summary>
        /// Null and an empty string are kept as distinct values.
        /// </summary>
        private global::System.String _CoorConjunctionContent;
        partial void OnCoorConjunctionContentChanging(global::System.String value);
        partial void OnCoorConjunctionContentChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerCoorConjunction_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                // Each read asks the relationship manager for the reference and returns its Value,
                // which is null when no StuHistoryExer is present. The association and role
                // strings are checked only at run time, so they must match the model exactly.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerCoorConjunction_StuHistoryExer", "StuHistoryExer").Value;
            }
            // The reference end holds at most one entity: a new assignment replaces the old link,
            // and null clears it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerCoorConjunction_StuHistoryExer", "StuHistoryExer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<StuHistoryExer> StuHistoryExerReference
        {
            get
            {
                // Gives access to the EntityReference wrapper, which carries the related entity's
                // key and loading state. It is the serialized form of the link, since the
                // StuHistoryExer property carries XmlIgnore and SoapIgnore.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerCoorConjunction_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                // Null is ignored, so the existing reference survives. Any other value is attached
                // via InitializeRelatedReference, which connects a reference object created
                // outside this entity, such as during deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerCoorConjunction_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
