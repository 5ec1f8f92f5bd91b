/*
 * Stores one StuHisExerFirstEndSent row of the WriteSysUnDBModel as an Entity Framework
 * EntityObject. The row has an integer key, a nullable StuHisExerId and a nullable
 * FirstEndSentContent string. Writes to these scalars pass through the same steps: partial
 * Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged, partial Changed
 * hook, so the owning context can track modifications. The related StuHistoryExer lives in the
 * RelationshipManager rather than in a field, reached by both navigation members under
 * FK_StuHisExerFirstEndSent_StuHistoryExer.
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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuHisExerFirstEndSent")]
    public partial class StuHisExerFirstEndSent : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerFirstEndSent 对象。
        /// </summary>
        /// <param name="stuHisExerFirstEndSentId">StuHisExerFirstEndSentId 属性的初始值。</param>
        public static StuHisExerFirstEndSent CreateStuHisExerFirstEndSent(global::System.Int32 stuHisExerFirstEndSentId)
        {
            // Sets the key and nothing else. StuHisExerId and FirstEndSentContent start as null
            // and no StuHistoryExer is attached, both allowed by the nullable columns.
            StuHisExerFirstEndSent stuHisExerFirstEndSent = new StuHisExerFirstEndSent();
            stuHisExerFirstEndSent.StuHisExerFirstEndSentId = stuHisExerFirstEndSentId;
            return stuHisExerFirstEndSent;
        }

        #endregion

        #region 基元属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 StuHisExerFirstEndSentId
        {
            get
            {
                return _StuHisExerFirstEndSentId;
            }
            set
            {
                // Re-assigning the current key skips every hook and report. For example, writing 3
                // over 3 leaves the entity untouched.
                if (_StuHisExerFirstEndSentId != value)
                {
                    // Runs before the tracker is told and before the field changes, so the hook
                    // can still see the old value in the field.
                    OnStuHisExerFirstEndSentIdChanging(value);
                    // The property name passed here must match exactly, since the tracker resolves
                    // the member by this string.
                    ReportPropertyChanging("StuHisExerFirstEndSentId");
                    // An Int32 carries no constraint for SetValidValue, so the value is stored as
                    // given.
                    _StuHisExerFirstEndSentId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerFirstEndSentId");
                    OnStuHisExerFirstEndSentIdChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0 until the factory or a caller sets it.
        /// </summary>
        private global::System.Int32 _StuHisExerFirstEndSentId;
        /// <summary>
        /// When no part of the class implements these hooks, the compiler removes every call to
        /// them.
        /// </summary>
        partial void OnStuHisExerFirstEndSentIdChanging(global::System.Int32 value);
        partial void OnStuHisExerFirstEndSentIdChanged();
    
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
                // Runs without an equality check, so an unchanged value is still reported as a
                // change.
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                // Null is valid here, as IsNullable=true declares.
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
        public global::System.String FirstEndSentContent
        {
            get
            {
                return _FirstEndSentContent;
            }
            set
            {
                OnFirstEndSentContentChanging(value);
                ReportPropertyChanging("FirstEndSentContent");
                // Passing true allows a null string. This flag must agree with IsNullable=true,
                // because false would make SetValidValue throw for null.
                _FirstEndSentContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirstEndSentContent");
                OnFirstEndSentContentChanged();
            }
        }
        /// <summary>
        /// Null and an empty string are distinct values, and both are accepted.
        /// </summary>
        private global::System.String _FirstEndSentContent;
        partial void OnFirstEndSentContentChanging(global::System.String value);
        partial void OnFirstEndSentContentChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerFirstEndSent_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                // Fetches the reference from the relationship manager on each read and returns its
                // Value, null when no StuHistoryExer is present. The association and role names
                // are strings checked only at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerFirstEndSent_StuHistoryExer", "StuHistoryExer").Value;
            }
            // Setting an entity replaces the single related StuHistoryExer, and setting null
            // detaches it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerFirstEndSent_StuHistoryExer", "StuHistoryExer").Value = value;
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
                // Returns the EntityReference itself, giving access to the related key and loading
                // state. This member, not the StuHistoryExer property, is the one marked
                // DataMember for serialization.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerFirstEndSent_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                // A null assignment leaves the current reference as it is. A non-null one is
                // attached with InitializeRelatedReference, so a reference object built elsewhere,
                // such as by a deserializer, becomes this entity's link.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerFirstEndSent_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
