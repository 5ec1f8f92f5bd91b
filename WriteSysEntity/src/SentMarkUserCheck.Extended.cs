/*
 * Defines an Entity Framework entity for the SentMarkUserCheck type of the WriteSysUnDBModel
 * model. It has an integer key, three required integer columns and an optional text column. It
 * also has two navigation links, to StuExer and to UserCheckType, which are resolved through the
 * entity's relationship manager by association name and role. Scalar setters report changes around
 * each write for change tracking. The factory fills the key and every non-nullable integer,
 * leaving CheckContent null until it is assigned.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SentMarkUserCheck")]
    public class SentMarkUserCheck : EntityObject
    {
        /// <summary>
        /// Creates a new SentMarkUserCheck with the given key and required values.
        /// </summary>
        public static SentMarkUserCheck CreateSentMarkUserCheck(int sentMarkUserCheckId, int stuExerID, int sentSplitId, int userCheckTypeId)
        {
            SentMarkUserCheck sentMarkUserCheck = new SentMarkUserCheck();
            // The properties are set one at a time through their setters, so each assignment goes
            // through the change-reporting path; the key reports only when the argument is not 0.
            sentMarkUserCheck.SentMarkUserCheckId = sentMarkUserCheckId;
            sentMarkUserCheck.StuExerID = stuExerID;
            sentMarkUserCheck.SentSplitId = sentSplitId;
            sentMarkUserCheck.UserCheckTypeId = userCheckTypeId;
            return sentMarkUserCheck;
        }
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int SentMarkUserCheckId
        {
            get
            {
                return _SentMarkUserCheckId;
            }
            set
            {
                // The equality check keeps an assignment of the same value from being reported
                // as a key change.
                if (_SentMarkUserCheckId != value)
                {
                    this.ReportPropertyChanging("SentMarkUserCheckId");
                    _SentMarkUserCheckId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SentMarkUserCheckId");
                }
            }
        }
        /// <summary>
        /// Backing field written only through SentMarkUserCheckId, so every key write passes
        /// through the guarded setter.
        /// </summary>
        private int _SentMarkUserCheckId;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int StuExerID
        {
            get
            {
                return _StuExerID;
            }
            set
            {
                // This non-key setter reports on every assignment, including when the value is
                // unchanged, for example setting 3 over 3.
                this.ReportPropertyChanging("StuExerID");
                _StuExerID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StuExerID");
            }
        }
        private int _StuExerID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int SentSplitId
        {
            get
            {
                return _SentSplitId;
            }
            set
            {
                this.ReportPropertyChanging("SentSplitId");
                _SentSplitId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SentSplitId");
            }
        }
        private int _SentSplitId;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int UserCheckTypeId
        {
            get
            {
                return _UserCheckTypeId;
            }
            set
            {
                this.ReportPropertyChanging("UserCheckTypeId");
                _UserCheckTypeId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserCheckTypeId");
            }
        }
        private int _UserCheckTypeId;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string CheckContent
        {
            get
            {
                return _CheckContent;
            }
            set
            {
                this.ReportPropertyChanging("CheckContent");
                // Because true is passed, null is accepted here; the three integer properties have
                // no null case.
                _CheckContent = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CheckContent");
            }
        }
        private string _CheckContent;
        
        #region Navigation Properties
        
        /// <summary>
        /// Reads and writes the related StuExer through the relationship manager, using the
        /// association name and role given in the attribute. XmlIgnore and SoapIgnore stop those
        /// serializers from walking into the related entity, and the lack of DataMember leaves it
        /// out of data-contract output too.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SentMarkUserCheck_StuExer", "StuExer")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public StuExer StuExer
        {
            get
            {
                // The reference is looked up on each access; its Value is null until a related
                // StuExer is loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_SentMarkUserCheck_StuExer", "StuExer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_SentMarkUserCheck_StuExer", "StuExer").Value = value;
            }
        }
        /// <summary>
        /// This reference, not the StuExer property, is the data member, so data-contract
        /// serialization carries the link through it. Browsable(false) hides it from property
        /// grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_SentMarkUserCheck_StuExer", "StuExer");
            }
            set
            {
                // A null assignment is ignored and keeps the existing reference. A non-null one is
                // handed to InitializeRelatedReference, which binds that reference object to this
                // entity under the same association and role, as needed when a deserializer sets
                // it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_SentMarkUserCheck_StuExer", "StuExer", value);
                }
            }
        }
        
        /// <summary>
        /// Uses the same pattern as StuExer. The association name in the attribute must match the
        /// strings used in the getter, the setter and UserCheckTypeReference, or the lookups
        /// resolve to a different relationship.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SentMarkUserCheck_UserCheckType", "UserCheckType")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public UserCheckType UserCheckType
        {
            get
            {
                // Returns null while no UserCheckType is loaded or attached through this
                // association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserCheckType>("WriteSysUnDBModel.FK_SentMarkUserCheck_UserCheckType", "UserCheckType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserCheckType>("WriteSysUnDBModel.FK_SentMarkUserCheck_UserCheckType", "UserCheckType").Value = value;
            }
        }
        /// <summary>
        /// The serializable handle for the UserCheckType link; it is hidden from designers like
        /// StuExerReference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UserCheckType> UserCheckTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserCheckType>("WriteSysUnDBModel.FK_SentMarkUserCheck_UserCheckType", "UserCheckType");
            }
            set
            {
                // A null value leaves the current reference in place; any other value is bound to
                // this entity for the UserCheckType role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserCheckType>("WriteSysUnDBModel.FK_SentMarkUserCheck_UserCheckType", "UserCheckType", value);
                }
            }
        }
        #endregion
    }
}
