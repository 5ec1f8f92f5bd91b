/*
 * Maps four entities of the WriteSysUnDBModel conceptual model onto Entity Framework EntityObject
 * classes: SentMarkUserCheckHistory, SentPattern, SentPatternCategory and SentWord. Each class has
 * a static Create method that fills its non-nullable columns through the public setters. Each
 * scalar property wraps a private field and reports every write to the change tracker in a fixed
 * order around the assignment. The first three classes also have navigation properties that read
 * and write related entities through the RelationshipManager, looked up by relationship name and
 * role. SentPattern.SentPatternCategory and SentPatternCategory.SentPattern use the same
 * relationship name, FK_SENTPATT_RELATIONS_SENTPATT, so they are the two ends of one link.
 */
using System;

namespace WriteSysEntity.DB
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SentMarkUserCheckHistory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SentMarkUserCheckHistory : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new SentMarkUserCheckHistory object.
        /// </summary>
        /// <param name="sentMarkHistoryId">Initial value of the SentMarkHistoryId property.</param>
        /// <param name="stuHistoryExerId">Initial value of the StuHistoryExerId property.</param>
        /// <param name="sentSplitId">Initial value of the SentSplitId property.</param>
        /// <param name="userCheckTypeId">Initial value of the UserCheckTypeId property.</param>
        public static SentMarkUserCheckHistory CreateSentMarkUserCheckHistory(global::System.Int32 sentMarkHistoryId, global::System.Int32 stuHistoryExerId, global::System.Int32 sentSplitId, global::System.Int32 userCheckTypeId)
        {
            // The new object is detached and every field holds its default. The assignments below
            // go through the property setters, so each one raises the change notifications and
            // runs the nullability check exactly as a later write would.
            SentMarkUserCheckHistory sentMarkUserCheckHistory = new SentMarkUserCheckHistory();
            // The key is assigned first. Because the field starts at 0, passing 0 here hits the
            // equality guard in the setter, and no notification or hook runs for it.
            sentMarkUserCheckHistory.SentMarkHistoryId = sentMarkHistoryId;
            sentMarkUserCheckHistory.StuHistoryExerId = stuHistoryExerId;
            sentMarkUserCheckHistory.SentSplitId = sentSplitId;
            // CheckContent is not a parameter because its column is nullable, so it stays null
            // until a caller sets it.
            sentMarkUserCheckHistory.UserCheckTypeId = userCheckTypeId;
            return sentMarkUserCheckHistory;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SentMarkHistoryId
        {
            get
            {
                return _SentMarkHistoryId;
            }
            // Setter for the entity key; unlike the other scalar setters, it is guarded by an
            // equality test.
            set
            {
                // An equal value skips the whole block, so writing back the current key is a
                // no-op. Entity Framework rejects a key change on an entity its ObjectStateManager
                // tracks, and ReportPropertyChanging is the call that would raise that error.
                if (_SentMarkHistoryId != value)
                {
                    // The changing hook runs before anything is reported, so an implementation in
                    // another part of this partial class sees the incoming value while the field
                    // still holds the old one. With no implementation, the partial method call
                    // compiles to nothing.
                    OnSentMarkHistoryIdChanging(value);
                    // This must come before the assignment, because it lets the change tracker
                    // capture the original value before the field is overwritten.
                    ReportPropertyChanging("SentMarkHistoryId");
                    // For an Int32, SetValidValue returns the value unchanged. The call mirrors
                    // the string properties, where the same method enforces nullability.
                    _SentMarkHistoryId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // This is reported after the write so that the tracker marks the property
                    // modified against the original value it captured.
                    ReportPropertyChanged("SentMarkHistoryId");
                    // The changed hook runs last, when the field and the tracker both hold the new
                    // state.
                    OnSentMarkHistoryIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field that stays 0 until the factory or the setter assigns it.
        /// </summary>
        private global::System.Int32 _SentMarkHistoryId;
        partial void OnSentMarkHistoryIdChanging(global::System.Int32 value);
        partial void OnSentMarkHistoryIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 StuHistoryExerId
        {
            get
            {
                return _StuHistoryExerId;
            }
            set
            {
                // There is no equality guard here, so assigning the current value still runs both
                // hooks and both tracker notifications and can mark the property modified.
                OnStuHistoryExerIdChanging(value);
                ReportPropertyChanging("StuHistoryExerId");
                _StuHistoryExerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuHistoryExerId");
                OnStuHistoryExerIdChanged();
            }
        }
        private global::System.Int32 _StuHistoryExerId;
        partial void OnStuHistoryExerIdChanging(global::System.Int32 value);
        partial void OnStuHistoryExerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SentSplitId
        {
            get
            {
                return _SentSplitId;
            }
            set
            {
                // This follows the same unguarded order as StuHistoryExerId: hook, report
                // changing, assign, report changed, hook.
                OnSentSplitIdChanging(value);
                ReportPropertyChanging("SentSplitId");
                _SentSplitId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentSplitId");
                OnSentSplitIdChanged();
            }
        }
        private global::System.Int32 _SentSplitId;
        partial void OnSentSplitIdChanging(global::System.Int32 value);
        partial void OnSentSplitIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UserCheckTypeId
        {
            get
            {
                return _UserCheckTypeId;
            }
            set
            {
                // Only the scalar column is written here, and this setter never touches the
                // RelationshipManager that backs the UserCheckType navigation property below.
                OnUserCheckTypeIdChanging(value);
                ReportPropertyChanging("UserCheckTypeId");
                _UserCheckTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserCheckTypeId");
                OnUserCheckTypeIdChanged();
            }
        }
        private global::System.Int32 _UserCheckTypeId;
        partial void OnUserCheckTypeIdChanging(global::System.Int32 value);
        partial void OnUserCheckTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CheckContent
        {
            get
            {
                return _CheckContent;
            }
            set
            {
                OnCheckContentChanging(value);
                ReportPropertyChanging("CheckContent");
                // The second argument, true, declares the column nullable, so a null value is
                // stored as is.
                _CheckContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CheckContent");
                OnCheckContentChanged();
            }
        }
        /// <summary>
        /// Null until assigned; the factory does not set it.
        /// </summary>
        private global::System.String _CheckContent;
        partial void OnCheckContentChanging(global::System.String value);
        partial void OnCheckContentChanged();

        #endregion

        
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SentMarkUserCheckHistory_StuHistoryExer", "StuHistoryExer")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public WriteSysEntity.DB.StuHistoryExer StuHistoryExer
        {
            // The entity-valued property has no DataMember and is excluded from XML and SOAP
            // serialization. A DataContract round trip therefore carries this link only through
            // StuHistoryExerReference.
            get
            {
                // Returns the Value of the EntityReference for
                // FK_SentMarkUserCheckHistory_StuHistoryExer, which is null while no related
                // StuHistoryExer is attached to it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.StuHistoryExer>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_StuHistoryExer", "StuHistoryExer").Value;
            }
            // Writing Value replaces the related entity, and writing null removes the link. The
            // relationship name and role must match those in StuHistoryExerReference so that both
            // properties address the same reference object.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.StuHistoryExer>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_StuHistoryExer", "StuHistoryExer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.StuHistoryExer> StuHistoryExerReference
        {
            get
            {
                // Exposes the EntityReference itself, so callers can call Load or read its
                // EntityKey without going through Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.StuHistoryExer>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                // A null value is ignored and the current reference object is kept. A non-null
                // value is installed with InitializeRelatedReference, which also lets the
                // DataContract serializer restore this DataMember on deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.StuHistoryExer>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SentMarkUserCheckHistory_UserCheckType", "UserCheckType")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public WriteSysEntity.DB.UserCheckType UserCheckType
        {
            // This uses the same pattern as StuHistoryExer, here for relationship
            // FK_SentMarkUserCheckHistory_UserCheckType with the UserCheckType role.
            get
            {
                // Null while no UserCheckType is attached to the reference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.UserCheckType>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_UserCheckType", "UserCheckType").Value;
            }
            // Assigning null removes the link to the UserCheckType.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.UserCheckType>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_UserCheckType", "UserCheckType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.UserCheckType> UserCheckTypeReference
        {
            get
            {
                // The same EntityReference that UserCheckType reads through Value; it is the
                // serialized form of this link.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.UserCheckType>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_UserCheckType", "UserCheckType");
            }
            set
            {
                // Null is ignored here as well, so this setter can replace the reference object
                // but never clear it.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.UserCheckType>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_UserCheckType", "UserCheckType", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SentPattern")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SentPattern : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new SentPattern object.
        /// </summary>
        /// <param name="sentPatternID">Initial value of the SentPatternID property.</param>
        /// <param name="sentPatternContent">Initial value of the SentPatternContent property.</param>
        public static SentPattern CreateSentPattern(global::System.Int32 sentPatternID, global::System.String sentPatternContent)
        {
            // Both values go through the setters. A null sentPatternContent makes the
            // SentPatternContent setter throw, so this factory never returns a pattern without
            // content.
            SentPattern sentPattern = new SentPattern();
            sentPattern.SentPatternID = sentPatternID;
            sentPattern.SentPatternContent = sentPatternContent;
            return sentPattern;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SentPatternID
        {
            get
            {
                return _SentPatternID;
            }
            set
            {
                // The same key guard as SentMarkHistoryId: an equal value is ignored, and only a
                // different one reaches the tracker.
                if (_SentPatternID != value)
                {
                    OnSentPatternIDChanging(value);
                    ReportPropertyChanging("SentPatternID");
                    _SentPatternID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SentPatternID");
                    OnSentPatternIDChanged();
                }
            }
        }
        private global::System.Int32 _SentPatternID;
        partial void OnSentPatternIDChanging(global::System.Int32 value);
        partial void OnSentPatternIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> SentPatternCategoryID
        {
            get
            {
                // Null means the column holds no category id.
                return _SentPatternCategoryID;
            }
            set
            {
                // This setter has no guard, so every write reports a change, including null to
                // null.
                OnSentPatternCategoryIDChanging(value);
                ReportPropertyChanging("SentPatternCategoryID");
                // SetValidValue on a Nullable<Int32> passes both null and numbers through
                // unchanged.
                _SentPatternCategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentPatternCategoryID");
                OnSentPatternCategoryIDChanged();
            }
        }
        /// <summary>
        /// This field is separate from the SentPatternCategory navigation property below, and this
        /// setter does not touch the RelationshipManager.
        /// </summary>
        private Nullable<global::System.Int32> _SentPatternCategoryID;
        partial void OnSentPatternCategoryIDChanging(Nullable<global::System.Int32> value);
        partial void OnSentPatternCategoryIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SentPatternContent
        {
            get
            {
                return _SentPatternContent;
            }
            set
            {
                OnSentPatternContentChanging(value);
                ReportPropertyChanging("SentPatternContent");
                // The argument false marks the column non-nullable. A null value makes
                // SetValidValue throw a ConstraintException after ReportPropertyChanging has
                // already run, so the field keeps its old value and neither ReportPropertyChanged
                // nor OnSentPatternContentChanged is called.
                _SentPatternContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SentPatternContent");
                OnSentPatternContentChanged();
            }
        }
        private global::System.String _SentPatternContent;
        partial void OnSentPatternContentChanging(global::System.String value);
        partial void OnSentPatternContentChanged();
    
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
                // The column is nullable, so null is stored without error.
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
                // Nullable like Meaning, so null passes through.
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
        public Nullable<global::System.Int32> IsHighScore
        {
            get
            {
                // Held as a nullable integer rather than a bool, and this class places no limit on
                // which numbers it accepts.
                return _IsHighScore;
            }
            set
            {
                OnIsHighScoreChanging(value);
                ReportPropertyChanging("IsHighScore");
                // Null and any Int32 pass through SetValidValue unchanged.
                _IsHighScore = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsHighScore");
                OnIsHighScoreChanged();
            }
        }
        private Nullable<global::System.Int32> _IsHighScore;
        partial void OnIsHighScoreChanging(Nullable<global::System.Int32> value);
        partial void OnIsHighScoreChanged();

        #endregion

        
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_PATTERNS_RELATIONS_SENTPATT", "PatternSent")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<WriteSysEntity.DB.PatternSent> PatternSent
        {
            get
            {
                // Returns the EntityCollection for the PatternSent end of
                // FK_PATTERNS_RELATIONS_SENTPATT. Adding to it or removing from it changes the
                // relationships tracked for this SentPattern, and it is empty when nothing is
                // related or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WriteSysEntity.DB.PatternSent>("WriteSysUnDBModel.FK_PATTERNS_RELATIONS_SENTPATT", "PatternSent");
            }
            set
            {
                // A null value is ignored, and a non-null collection is installed through
                // InitializeRelatedCollection in place of the current one.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WriteSysEntity.DB.PatternSent>("WriteSysUnDBModel.FK_PATTERNS_RELATIONS_SENTPATT", "PatternSent", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SENTPATT_RELATIONS_SENTPATT", "SentPatternCategory")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public WriteSysEntity.DB.SentPatternCategory SentPatternCategory
        {
            // This navigation property carries DataMember, while XmlIgnore and SoapIgnore keep it
            // out of XML and SOAP. DataContract serialization therefore writes the related
            // category object itself along with the pattern.
            get
            {
                // Reads the Value of the FK_SENTPATT_RELATIONS_SENTPATT reference. Because
                // SentPatternCategory.SentPattern names the same relationship, a category set here
                // appears in that category's collection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.SentPatternCategory>("WriteSysUnDBModel.FK_SENTPATT_RELATIONS_SENTPATT", "SentPatternCategory").Value;
            }
            // Assigning null detaches this pattern from its category; the SentPatternCategoryID
            // field above is not written by this setter.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.SentPatternCategory>("WriteSysUnDBModel.FK_SENTPATT_RELATIONS_SENTPATT", "SentPatternCategory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.SentPatternCategory> SentPatternCategoryReference
        {
            get
            {
                // The reference object for the same link, which callers can Load or inspect by
                // EntityKey.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.SentPatternCategory>("WriteSysUnDBModel.FK_SENTPATT_RELATIONS_SENTPATT", "SentPatternCategory");
            }
            set
            {
                // Null is ignored, so the reference object is only ever replaced, never cleared,
                // by this setter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.SentPatternCategory>("WriteSysUnDBModel.FK_SENTPATT_RELATIONS_SENTPATT", "SentPatternCategory", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SentPatternCategory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SentPatternCategory : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new SentPatternCategory object.
        /// </summary>
        /// <param name="sentPatternCategoryID">Initial value of the SentPatternCategoryID property.</param>
        /// <param name="sentPatternCategoryName">Initial value of the SentPatternCategoryName property.</param>
        public static SentPatternCategory CreateSentPatternCategory(global::System.Int32 sentPatternCategoryID, global::System.String sentPatternCategoryName)
        {
            // Same shape as the other factories; the key is set first and then the required name.
            SentPatternCategory sentPatternCategory = new SentPatternCategory();
            sentPatternCategory.SentPatternCategoryID = sentPatternCategoryID;
            // SentPatternCategoryName is non-nullable, so a null name throws here before the
            // object is returned.
            sentPatternCategory.SentPatternCategoryName = sentPatternCategoryName;
            return sentPatternCategory;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SentPatternCategoryID
        {
            get
            {
                return _SentPatternCategoryID;
            }
            set
            {
                // Key guard: assigning the current id changes nothing and reports nothing.
                if (_SentPatternCategoryID != value)
                {
                    OnSentPatternCategoryIDChanging(value);
                    ReportPropertyChanging("SentPatternCategoryID");
                    _SentPatternCategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SentPatternCategoryID");
                    OnSentPatternCategoryIDChanged();
                }
            }
        }
        private global::System.Int32 _SentPatternCategoryID;
        partial void OnSentPatternCategoryIDChanging(global::System.Int32 value);
        partial void OnSentPatternCategoryIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SentPatternCategoryName
        {
            get
            {
                return _SentPatternCategoryName;
            }
            set
            {
                OnSentPatternCategoryNameChanging(value);
                ReportPropertyChanging("SentPatternCategoryName");
                // The argument false rejects null with a ConstraintException, which leaves the old
                // name in place.
                _SentPatternCategoryName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SentPatternCategoryName");
                OnSentPatternCategoryNameChanged();
            }
        }
        private global::System.String _SentPatternCategoryName;
        partial void OnSentPatternCategoryNameChanging(global::System.String value);
        partial void OnSentPatternCategoryNameChanged();

        #endregion

        
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SENTPATT_RELATIONS_SENTPATT", "SentPattern")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<WriteSysEntity.DB.SentPattern> SentPattern
        {
            get
            {
                // This is the collection end of the relationship that
                // SentPattern.SentPatternCategory reads as a single reference, so one category
                // relates to many patterns.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WriteSysEntity.DB.SentPattern>("WriteSysUnDBModel.FK_SENTPATT_RELATIONS_SENTPATT", "SentPattern");
            }
            set
            {
                // A null value leaves the existing collection in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WriteSysEntity.DB.SentPattern>("WriteSysUnDBModel.FK_SENTPATT_RELATIONS_SENTPATT", "SentPattern", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SentWord")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SentWord : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new SentWord object.
        /// </summary>
        /// <param name="sentWordId">Initial value of the SentWordId property.</param>
        /// <param name="word">Initial value of the Word property.</param>
        public static SentWord CreateSentWord(global::System.Int32 sentWordId, global::System.String word)
        {
            // The key goes in through the guarded setter, so an id of 0 is equal to the default
            // and sends no notification.
            SentWord sentWord = new SentWord();
            sentWord.SentWordId = sentWordId;
            // Word is non-nullable, so a null word makes this factory throw.
            sentWord.Word = word;
            return sentWord;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SentWordId
        {
            get
            {
                return _SentWordId;
            }
            set
            {
                // Same key guard as the other entities: only a different value reaches the change
                // tracker.
                if (_SentWordId != value)
                {
                    OnSentWordIdChanging(value);
                    ReportPropertyChanging("SentWordId");
                    _SentWordId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SentWordId");
                    OnSentWordIdChanged();
                }
            }
        }
        private global::System.Int32 _SentWordId;
        partial void OnSentWordIdChanging(global::System.Int32 value);
        partial void OnSentWordIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Word
        {
            get
            {
                return _Word;
            }
            set
            {
                OnWordChanging(value);
                ReportPropertyChanging("Word");
                // The argument false makes a null word throw a ConstraintException after
                // ReportPropertyChanging has run, so the previous word is kept.
                _Word = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Word");
                OnWordChanged();
            }
        }
        private global::System.String _Word;
        partial void OnWordChanging(global::System.String value);
        partial void OnWordChanged();

        #endregion

    }
    #endregion

}
