/*
 * Maps one row of the WriteSysUnDBModel entity StuHisExerAdvWordInfo onto an Entity Framework
 * EntityObject. It holds an integer key, a nullable StuHisExerId and a nullable AdvWordInfoContent
 * string. Every scalar setter follows the same order: a partial Changing hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged, then a partial
 * Changed hook, so the change tracker sees each edit. The link to the owning StuHistoryExer is
 * kept in no field of this class. Both navigation members read and write it through the
 * RelationshipManager under the association FK_StuHisExerAdvWordInfo_StuHistoryExer.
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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuHisExerAdvWordInfo")]
    public partial class StuHisExerAdvWordInfo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerAdvWordInfo 对象。
        /// </summary>
        /// <param name="stuHisExerAdvWordInfoId">StuHisExerAdvWordInfoId 属性的初始值。</param>
        public static StuHisExerAdvWordInfo CreateStuHisExerAdvWordInfo(global::System.Int32 stuHisExerAdvWordInfoId)
        {
            // Only the key is set here. StuHisExerId and AdvWordInfoContent stay null and the
            // StuHistoryExer link stays empty until a caller assigns them, which the model allows
            // because both scalars are nullable.
            StuHisExerAdvWordInfo stuHisExerAdvWordInfo = new StuHisExerAdvWordInfo();
            stuHisExerAdvWordInfo.StuHisExerAdvWordInfoId = stuHisExerAdvWordInfoId;
            return stuHisExerAdvWordInfo;
        }

        #endregion

        #region 基元属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 StuHisExerAdvWordInfoId
        {
            get
            {
                return _StuHisExerAdvWordInfoId;
            }
            set
            {
                // Assigning the key its current value does nothing: for example, setting 5 when
                // the key is already 5 runs no hooks and reports no change.
                if (_StuHisExerAdvWordInfoId != value)
                {
                    // The Changing hook sees the proposed value before anything is reported or
                    // stored, while the Changed hook runs only after the field holds it.
                    OnStuHisExerAdvWordInfoIdChanging(value);
                    // The name string must match the property name exactly, because the tracker
                    // looks the member up by this string.
                    ReportPropertyChanging("StuHisExerAdvWordInfoId");
                    // For an Int32, SetValidValue has nothing to reject, so the value is stored as
                    // given.
                    _StuHisExerAdvWordInfoId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerAdvWordInfoId");
                    OnStuHisExerAdvWordInfoIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key. It is 0 until the factory or a caller assigns a value.
        /// </summary>
        private global::System.Int32 _StuHisExerAdvWordInfoId;
        /// <summary>
        /// If no other part of this partial class implements these hooks, the compiler drops the
        /// calls to them entirely.
        /// </summary>
        partial void OnStuHisExerAdvWordInfoIdChanging(global::System.Int32 value);
        partial void OnStuHisExerAdvWordInfoIdChanged();
    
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
                // Unlike the key setter, this runs the full notify sequence even when the new
                // value equals the old one.
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                // Null is a legal value here, in line with IsNullable=true on the attribute.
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
        public global::System.String AdvWordInfoContent
        {
            get
            {
                return _AdvWordInfoContent;
            }
            set
            {
                OnAdvWordInfoContentChanging(value);
                ReportPropertyChanging("AdvWordInfoContent");
                // The second argument, true, permits null. With false, SetValidValue would throw
                // on null, so this argument must stay in step with IsNullable=true above.
                _AdvWordInfoContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdvWordInfoContent");
                OnAdvWordInfoContentChanged();
            }
        }
        /// <summary>
        /// Null and an empty string are distinct stored values, and both are accepted.
        /// </summary>
        private global::System.String _AdvWordInfoContent;
        partial void OnAdvWordInfoContentChanging(global::System.String value);
        partial void OnAdvWordInfoContentChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerAdvWordInfo_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                // Resolves the related StuHistoryExer through the relationship manager on every
                // read and returns null when none is present. The association name and role
                // strings must match the model exactly, because a mismatch fails at run time, not
                // at compile time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerAdvWordInfo_StuHistoryExer", "StuHistoryExer").Value;
            }
            // Assigning an entity replaces any previous one, since this end holds at most one
            // StuHistoryExer, and assigning null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerAdvWordInfo_StuHistoryExer", "StuHistoryExer").Value = value;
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
                // Returns the EntityReference object itself, which carries the loading state and
                // key of the related entity. This member is marked DataMember, while the
                // StuHistoryExer property is excluded from XML and SOAP serialization.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerAdvWordInfo_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null reference is attached through InitializeRelatedReference, which lets a
                // reference built elsewhere, for example by a deserializer, be wired to this
                // entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerAdvWordInfo_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
