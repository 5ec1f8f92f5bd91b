/*
 * Represents one StuHisExerFirstPerson row of the WriteSysUnDBModel as an Entity Framework
 * EntityObject. It holds an integer key, a required integer StuHisExerId and a nullable
 * FirstPersonContent string. Unlike sibling entities with a nullable StuHisExerId, this one makes
 * the id non-nullable, so the factory takes it along with the key. Each scalar setter wraps the
 * store in partial Changing and Changed hooks and in ReportPropertyChanging and
 * ReportPropertyChanged, so the context tracks edits. The StuHistoryExer link is held by the
 * RelationshipManager under FK_StuHisExerFirstPerson_StuHistoryExer.
 */
namespace WriteSysEntity.DB
{
    #region 实体

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuHisExerFirstPerson")]
    public partial class StuHisExerFirstPerson : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerFirstPerson 对象。
        /// </summary>
        /// <param name="stuHisExerFirstPersonId">StuHisExerFirstPersonId 属性的初始值。</param>
        /// <param name="stuHisExerId">StuHisExerId 属性的初始值。</param>
        public static StuHisExerFirstPerson CreateStuHisExerFirstPerson(global::System.Int32 stuHisExerFirstPersonId, global::System.Int32 stuHisExerId)
        {
            // Both required scalars are assigned here because neither is nullable.
            // FirstPersonContent stays null, and no StuHistoryExer is linked yet.
            StuHisExerFirstPerson stuHisExerFirstPerson = new StuHisExerFirstPerson();
            stuHisExerFirstPerson.StuHisExerFirstPersonId = stuHisExerFirstPersonId;
            // This sets the scalar StuHisExerId only. The StuHistoryExer navigation property is
            // not touched by this assignment.
            stuHisExerFirstPerson.StuHisExerId = stuHisExerId;
            return stuHisExerFirstPerson;
        }

        #endregion

        #region 基元属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 StuHisExerFirstPersonId
        {
            get
            {
                return _StuHisExerFirstPersonId;
            }
            set
            {
                // Writing the current key again does nothing. For example, setting 8 over 8 runs
                // no hooks and reports nothing.
                if (_StuHisExerFirstPersonId != value)
                {
                    // The hook sees the proposed key while the field still has the old one.
                    OnStuHisExerFirstPersonIdChanging(value);
                    ReportPropertyChanging("StuHisExerFirstPersonId");
                    // An Int32 gives SetValidValue nothing to reject, so the value passes straight
                    // through.
                    _StuHisExerFirstPersonId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerFirstPersonId");
                    OnStuHisExerFirstPersonIdChanged();
                }
            }
        }
        /// <summary>
        /// Starts at 0 until assigned.
        /// </summary>
        private global::System.Int32 _StuHisExerFirstPersonId;
        partial void OnStuHisExerFirstPersonIdChanging(global::System.Int32 value);
        partial void OnStuHisExerFirstPersonIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 StuHisExerId
        {
            get
            {
                return _StuHisExerId;
            }
            set
            {
                // No equality guard here, so assigning an unchanged id still raises both reports.
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                // A plain Int32 cannot be null, matching IsNullable=false on the attribute. Its
                // default before assignment is 0.
                _StuHisExerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuHisExerId");
                OnStuHisExerIdChanged();
            }
        }
        /// <summary>
        /// Backing field for the required id. It reads 0 when the object is created with new rather
        /// than through the factory.
        /// </summary>
        private global::System.Int32 _StuHisExerId;
        partial void OnStuHisExerIdChanging(global::System.Int32 value);
        partial void OnStuHisExerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FirstPersonContent
        {
            get
            {
                return _FirstPersonContent;
            }
            set
            {
                OnFirstPersonContentChanging(value);
                ReportPropertyChanging("FirstPersonContent");
                // True lets null through, consistent with IsNullable=true for this column. With
                // false, SetValidValue would throw on null.
                _FirstPersonContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirstPersonContent");
                OnFirstPersonContentChanged();
            }
        }
        /// <summary>
        /// Null and an empty string are stored as different values.
        /// </summary>
        private global::System.String _FirstPersonContent;
        partial void OnFirstPersonContentChanging(global::System.String value);
        partial void OnFirstPersonContentChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerFirstPerson_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                // Each read resolves the reference through the relationship manager and returns
                // its Value, which is null when nothing is related. The association and role
                // strings must match the model, because they are checked only at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerFirstPerson_StuHistoryExer", "StuHistoryExer").Value;
            }
            // Assigning an entity replaces the one related StuHistoryExer, and null removes it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerFirstPerson_StuHistoryExer", "StuHistoryExer").Value = value;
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
                // Returns the EntityReference wrapper with the related entity's key and loading
                // state. This is the serialized form of the link, because the entity property is
                // marked XmlIgnore and SoapIgnore.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerFirstPerson_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                // Null assignments are ignored. Other values are attached through
                // InitializeRelatedReference, which lets a reference created elsewhere, for
                // instance by deserialization, become this entity's link.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerFirstPerson_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
