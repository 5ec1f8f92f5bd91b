/*
 * Defines three Entity Framework entity classes for the WriteSysUnDBModel model: SelfExerContent,
 * plus the SelfExerContentHistory and SelfExerContentSection rows that hang off it. Every scalar
 * setter wraps its field write in ReportPropertyChanging and ReportPropertyChanged, so an attached
 * ObjectContext can track edits. Navigation properties keep no fields of their own. They ask the
 * RelationshipManager for a reference or collection by relationship name and role name, and those
 * strings must match the model. SelfExerContent is the parent end of both one-to-many links, and
 * each child class exposes the single reference back to it.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    #region 实体类型

    /// <summary>
    /// Entity for one SelfExerContent row, keyed by SelfExerContentID. IsReference=true makes
    /// DataContract serialization keep object identity, so the cycle between a content record and
    /// its history or section children can be written once and rebuilt without endless recursion.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SelfExerContent")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SelfExerContent : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 SelfExerContent 对象。
        /// </summary>
        /// <param name="selfExerContentID">SelfExerContentID 属性的初始值。</param>
        /// <param name="selfExerID">SelfExerID 属性的初始值。</param>
        /// <param name="writeContent">WriteContent 属性的初始值。</param>
        /// <param name="editCount">EditCount 属性的初始值。</param>
        public static SelfExerContent CreateSelfExerContent(global::System.Int32 selfExerContentID, global::System.Int32 selfExerID, global::System.String writeContent, global::System.Int32 editCount)
        {
            // Sets only the four non-nullable properties; every other scalar stays null, and no
            // SelfExer, history or section is linked. Setting SelfExerID here stores the number
            // only and does not load the SelfExer navigation.
            SelfExerContent selfExerContent = new SelfExerContent();
            // Assignments go through the property setters, not the fields, so the key guard and
            // null checks apply. For example, passing selfExerContentID = 0 leaves the field at
            // its default 0, the guard sees no change, and no notification is raised.
            selfExerContent.SelfExerContentID = selfExerContentID;
            selfExerContent.SelfExerID = selfExerID;
            selfExerContent.WriteContent = writeContent;
            selfExerContent.EditCount = editCount;
            return selfExerContent;
        }

        #endregion
        #region 基元属性
    
        /// <summary>
        /// EntityKeyProperty=true marks this as the entity key, so the context uses it to identify
        /// the object and it must not change after the object is attached and saved.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SelfExerContentID
        {
            get
            {
                return _SelfExerContentID;
            }
            set
            {
                // Only key setters have this equality guard. Writing the same key again raises no
                // change report, so re-assigning the current key on a tracked entity does not trip
                // the change tracker's refusal to modify key members.
                if (_SelfExerContentID != value)
                {
                    // Changing must come before the field write and Changed after it. The tracker
                    // reads the old value on the first call and the new one on the second, so
                    // reversing or skipping either leaves tracking with the wrong original value.
                    ReportPropertyChanging("SelfExerContentID");
                    _SelfExerContentID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SelfExerContentID");
                }
            }
        }
        private global::System.Int32 _SelfExerContentID;
    
        /// <summary>
        /// Non-key, non-nullable int. Unlike the key, it has no equality guard, so assigning the
        /// current value still raises both notifications and can mark a tracked entity as modified.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SelfExerID
        {
            get
            {
                return _SelfExerID;
            }
            set
            {
                // No comparison is made before reporting, which matches every non-key scalar
                // setter in these classes.
                ReportPropertyChanging("SelfExerID");
                _SelfExerID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SelfExerID");
            }
        }
        private global::System.Int32 _SelfExerID;
    
        /// <summary>
        /// IsNullable=true in the attribute matches the true flag passed to SetValidValue in the
        /// setter, so null is accepted and stored as is.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SelfExerTitle
        {
            get
            {
                return _SelfExerTitle;
            }
            set
            {
                ReportPropertyChanging("SelfExerTitle");
                // The second argument is the nullability flag; true lets a null title through
                // unchanged.
                _SelfExerTitle = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SelfExerTitle");
            }
        }
        private global::System.String _SelfExerTitle;
    
        /// <summary>
        /// The only non-nullable string on this entity; CreateSelfExerContent passes its
        /// writeContent argument through this setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String WriteContent
        {
            get
            {
                return _WriteContent;
            }
            set
            {
                ReportPropertyChanging("WriteContent");
                // With the flag false, SetValidValue throws for null instead of storing it, so the
                // factory also throws when writeContent is null. An empty string is still
                // accepted.
                _WriteContent = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WriteContent");
            }
        }
        private global::System.String _WriteContent;
    
        /// <summary>
        /// Nullable double; null means no value is stored, which differs from 0.0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MachineScore
        {
            get
            {
                return _MachineScore;
            }
            set
            {
                ReportPropertyChanging("MachineScore");
                // The Nullable overload of SetValidValue returns the value unchanged, so null and
                // any double, including NaN, are stored as given.
                _MachineScore = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MachineScore");
            }
        }
        private Nullable<global::System.Double> _MachineScore;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MachineComment
        {
            get
            {
                return _MachineComment;
            }
            set
            {
                ReportPropertyChanging("MachineComment");
                _MachineComment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MachineComment");
            }
        }
        private global::System.String _MachineComment;
    
        /// <summary>
        /// Nullable timestamp; it stays null unless set explicitly, because the factory does not
        /// touch it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> EditTime
        {
            get
            {
                return _EditTime;
            }
            set
            {
                ReportPropertyChanging("EditTime");
                _EditTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EditTime");
            }
        }
        private Nullable<global::System.DateTime> _EditTime;
    
        /// <summary>
        /// Non-nullable int set by the factory. An object built with new and never assigned holds
        /// 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EditCount
        {
            get
            {
                return _EditCount;
            }
            set
            {
                ReportPropertyChanging("EditCount");
                _EditCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EditCount");
            }
        }
        private global::System.Int32 _EditCount;
    
        /// <summary>
        /// CommentText, CommentState, ExerState and HandWriteText all share this nullable-string
        /// pattern with no further checks; any string, including null or empty, is stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CommentText
        {
            get
            {
                return _CommentText;
            }
            set
            {
                ReportPropertyChanging("CommentText");
                _CommentText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CommentText");
            }
        }
        private global::System.String _CommentText;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CommentState
        {
            get
            {
                return _CommentState;
            }
            set
            {
                ReportPropertyChanging("CommentState");
                _CommentState = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CommentState");
            }
        }
        private global::System.String _CommentState;
    
        /// <summary>
        /// Stored as free text; nothing in this class limits which values ExerState may hold.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ExerState
        {
            get
            {
                return _ExerState;
            }
            set
            {
                ReportPropertyChanging("ExerState");
                _ExerState = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ExerState");
            }
        }
        private global::System.String _ExerState;
    
        /// <summary>
        /// Last scalar of this entity, with the same nullable handling as the fields above it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HandWriteText
        {
            get
            {
                return _HandWriteText;
            }
            set
            {
                ReportPropertyChanging("HandWriteText");
                _HandWriteText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HandWriteText");
            }
        }
        private global::System.String _HandWriteText;

        #endregion

        #region 导航属性
    
        /// <summary>
        /// Single-valued link to the parent SelfExer over FK_SELFEXER_RELATIONS_SELFEXER. XmlIgnore
        /// and SoapIgnore keep this object out of XML and SOAP serialization; only
        /// SelfExerReference carries the link in DataContract form.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SELFEXER_RELATIONS_SELFEXER", "SelfExer")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public SelfExer SelfExer
        {
            get
            {
                // Value is read from the EntityReference held by the relationship manager. It is
                // null when no SelfExer is attached or the reference has not been loaded, so null
                // does not prove that SelfExerID is unset.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExer>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_SELFEXER", "SelfExer").Value;
            }
            // Assigning Value replaces the link, and assigning null removes it; the relationship
            // manager updates the other end as well.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExer>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_SELFEXER", "SelfExer").Value = value;
            }
        }
        /// <summary>
        /// Wrapper for the same reference, used for Load and for the key of the related entity.
        /// Browsable(false) hides it from property grids, and DataMember includes it in
        /// DataContract serialization.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SelfExer> SelfExerReference
        {
            get
            {
                // Must use the same relationship name and role string as the SelfExer property, or
                // the two would address different ends.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExer>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_SELFEXER", "SelfExer");
            }
            set
            {
                // Null is ignored, so assigning null leaves the current reference in place instead
                // of clearing it. The non-null branch hands an existing EntityReference, for
                // example a deserialized one, to the relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SelfExer>("WriteSysUnDBModel.FK_SELFEXER_RELATIONS_SELFEXER", "SelfExer", value);
                }
            }
        }
    
        /// <summary>
        /// One-to-many collection of history rows for this content, over
        /// FK_SelfExerContentHistory_SelfExerContent. The relationship manager creates the
        /// collection on first access, so the getter does not return null.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerContentHistory_SelfExerContent", "SelfExerContentHistory")]
        public EntityCollection<SelfExerContentHistory> SelfExerContentHistory
        {
            get
            {
                // The role name SelfExerContentHistory names the far end;
                // SelfExerContentHistory.SelfExerContent uses the same relationship with role
                // SelfExerContent, which pairs the two.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SelfExerContentHistory>("WriteSysUnDBModel.FK_SelfExerContentHistory_SelfExerContent", "SelfExerContentHistory");
            }
            set
            {
                // Null is skipped, so the existing collection stays. A non-null value initializes
                // the collection, as during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SelfExerContentHistory>("WriteSysUnDBModel.FK_SelfExerContentHistory_SelfExerContent", "SelfExerContentHistory", value);
                }
            }
        }
    
        /// <summary>
        /// Collection of section rows. The relationship name
        /// FK_SelfExerContentSection_SelfExerContentSection is used exactly as written on both
        /// ends, and renaming it on one side alone would break the pairing.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerContentSection_SelfExerContentSection", "SelfExerContentSection")]
        public EntityCollection<SelfExerContentSection> SelfExerContentSection
        {
            get
            {
                // Role SelfExerContentSection selects the many end; the single reference on
                // SelfExerContentSection uses role SelfExerContent.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SelfExerContentSection>("WriteSysUnDBModel.FK_SelfExerContentSection_SelfExerContentSection", "SelfExerContentSection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SelfExerContentSection>("WriteSysUnDBModel.FK_SelfExerContentSection_SelfExerContentSection", "SelfExerContentSection", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// History row keyed by SelfExerContentHistoryID. It repeats the scalar columns of
    /// SelfExerContent with the same nullability, and it adds SelfExerContentID and a reference
    /// back to its owning content.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SelfExerContentHistory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SelfExerContentHistory : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 SelfExerContentHistory 对象。
        /// </summary>
        /// <param name="selfExerContentHistoryID">SelfExerContentHistoryID 属性的初始值。</param>
        /// <param name="selfExerContentID">SelfExerContentID 属性的初始值。</param>
        /// <param name="writeContent">WriteContent 属性的初始值。</param>
        /// <param name="editCount">EditCount 属性的初始值。</param>
        public static SelfExerContentHistory CreateSelfExerContentHistory(global::System.Int32 selfExerContentHistoryID, global::System.Int32 selfExerContentID, global::System.String writeContent, global::System.Int32 editCount)
        {
            // Like CreateSelfExerContent, it fills only the non-nullable members; the content
            // reference stays unset even though SelfExerContentID is assigned.
            SelfExerContentHistory selfExerContentHistory = new SelfExerContentHistory();
            selfExerContentHistory.SelfExerContentHistoryID = selfExerContentHistoryID;
            selfExerContentHistory.SelfExerContentID = selfExerContentID;
            selfExerContentHistory.WriteContent = writeContent;
            selfExerContentHistory.EditCount = editCount;
            return selfExerContentHistory;
        }

        #endregion
        #region 基元属性
    
        /// <summary>
        /// Entity key of the history row; changing it after the row is tracked is refused by the
        /// context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SelfExerContentHistoryID
        {
            get
            {
                return _SelfExerContentHistoryID;
            }
            set
            {
                // The equality guard here works the same way as on SelfExerContentID: the same
                // value produces no notification.
                if (_SelfExerContentHistoryID != value)
                {
                    ReportPropertyChanging("SelfExerContentHistoryID");
                    _SelfExerContentHistoryID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SelfExerContentHistoryID");
                }
            }
        }
        private global::System.Int32 _SelfExerContentHistoryID;
    
        /// <summary>
        /// Spelled with an uppercase ID, unlike SelfExerContentId on the section entity. The
        /// strings passed to ReportPropertyChanging must keep each class's own spelling.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SelfExerContentID
        {
            get
            {
                return _SelfExerContentID;
            }
            set
            {
                // Changing this number does not by itself move the SelfExerContent navigation; it
                // only updates the stored scalar.
                ReportPropertyChanging("SelfExerContentID");
                _SelfExerContentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SelfExerContentID");
            }
        }
        private global::System.Int32 _SelfExerContentID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SelfExerTitle
        {
            get
            {
                return _SelfExerTitle;
            }
            set
            {
                ReportPropertyChanging("SelfExerTitle");
                _SelfExerTitle = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SelfExerTitle");
            }
        }
        private global::System.String _SelfExerTitle;
    
        /// <summary>
        /// Non-nullable text, mirroring SelfExerContent.WriteContent.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String WriteContent
        {
            get
            {
                return _WriteContent;
            }
            set
            {
                ReportPropertyChanging("WriteContent");
                // The false flag makes SetValidValue throw for null, so a history row cannot hold
                // null content, and the factory rejects a null writeContent.
                _WriteContent = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WriteContent");
            }
        }
        private global::System.String _WriteContent;
    
        /// <summary>
        /// MachineScore, MachineComment, EditTime and the later strings follow the same nullable
        /// handling as on SelfExerContent.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MachineScore
        {
            get
            {
                return _MachineScore;
            }
            set
            {
                ReportPropertyChanging("MachineScore");
                _MachineScore = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MachineScore");
            }
        }
        private Nullable<global::System.Double> _MachineScore;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MachineComment
        {
            get
            {
                return _MachineComment;
            }
            set
            {
                ReportPropertyChanging("MachineComment");
                _MachineComment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MachineComment");
            }
        }
        private global::System.String _MachineComment;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> EditTime
        {
            get
            {
                return _EditTime;
            }
            set
            {
                ReportPropertyChanging("EditTime");
                _EditTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EditTime");
            }
        }
        private Nullable<global::System.DateTime> _EditTime;
    
        /// <summary>
        /// Non-nullable edit counter with no range check; negative values are stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EditCount
        {
            get
            {
                return _EditCount;
            }
            set
            {
                ReportPropertyChanging("EditCount");
                _EditCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EditCount");
            }
        }
        private global::System.Int32 _EditCount;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CommentText
        {
            get
            {
                return _CommentText;
            }
            set
            {
                ReportPropertyChanging("CommentText");
                _CommentText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CommentText");
            }
        }
        private global::System.String _CommentText;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CommentState
        {
            get
            {
                return _CommentState;
            }
            set
            {
                ReportPropertyChanging("CommentState");
                _CommentState = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CommentState");
            }
        }
        private global::System.String _CommentState;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ExerState
        {
            get
            {
                return _ExerState;
            }
            set
            {
                ReportPropertyChanging("ExerState");
                _ExerState = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ExerState");
            }
        }
        private global::System.String _ExerState;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HandWriteText
        {
            get
            {
                return _HandWriteText;
            }
            set
            {
                ReportPropertyChanging("HandWriteText");
                _HandWriteText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HandWriteText");
            }
        }
        private global::System.String _HandWriteText;

        #endregion

        #region 导航属性
    
        /// <summary>
        /// Back-reference to the owning SelfExerContent. When the entities are tracked by a
        /// context, setting it here or adding the row to SelfExerContent.SelfExerContentHistory
        /// changes the same relationship, so both sides stay in step.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerContentHistory_SelfExerContent", "SelfExerContent")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public SelfExerContent SelfExerContent
        {
            get
            {
                // Returns null when the row has no attached owner or the owner has not been
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExerContent>("WriteSysUnDBModel.FK_SelfExerContentHistory_SelfExerContent", "SelfExerContent").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExerContent>("WriteSysUnDBModel.FK_SelfExerContentHistory_SelfExerContent", "SelfExerContent").Value = value;
            }
        }
        /// <summary>
        /// EntityReference wrapper for the owner; call Load on it to fetch the owning
        /// SelfExerContent when Value is null on a tracked row.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SelfExerContent> SelfExerContentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExerContent>("WriteSysUnDBModel.FK_SelfExerContentHistory_SelfExerContent", "SelfExerContent");
            }
            set
            {
                // Null is ignored, as with the other reference setters, so it cannot be used to
                // detach the owner; set SelfExerContent to null for that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SelfExerContent>("WriteSysUnDBModel.FK_SelfExerContentHistory_SelfExerContent", "SelfExerContent", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Section row keyed by SectionId and owned by one SelfExerContent through SelfExerContentId.
    /// Besides the number, key and content, it has two nullable int slots and one nullable string
    /// slot with no logic attached.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SelfExerContentSection")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SelfExerContentSection : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 SelfExerContentSection 对象。
        /// </summary>
        /// <param name="sectionId">SectionId 属性的初始值。</param>
        /// <param name="selfExerContentId">SelfExerContentId 属性的初始值。</param>
        public static SelfExerContentSection CreateSelfExerContentSection(global::System.Int32 sectionId, global::System.Int32 selfExerContentId)
        {
            // Only SectionId and SelfExerContentId are required; SectionNum, SectionKey,
            // SectionContent and the prepare fields stay null.
            SelfExerContentSection selfExerContentSection = new SelfExerContentSection();
            selfExerContentSection.SectionId = sectionId;
            selfExerContentSection.SelfExerContentId = selfExerContentId;
            return selfExerContentSection;
        }

        #endregion
        #region 基元属性
    
        /// <summary>
        /// Entity key of the section; the equality guard below skips notification when the value is
        /// unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SectionId
        {
            get
            {
                return _SectionId;
            }
            set
            {
                // With a new object, whose default is 0, a sectionId of 0 passes straight through
                // with no change report.
                if (_SectionId != value)
                {
                    ReportPropertyChanging("SectionId");
                    _SectionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SectionId");
                }
            }
        }
        private global::System.Int32 _SectionId;
    
        /// <summary>
        /// Lowercase Id spelling; the name in ReportPropertyChanging must match this property
        /// exactly or the tracker raises an error for an unknown member.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SelfExerContentId
        {
            get
            {
                return _SelfExerContentId;
            }
            set
            {
                ReportPropertyChanging("SelfExerContentId");
                _SelfExerContentId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SelfExerContentId");
            }
        }
        private global::System.Int32 _SelfExerContentId;
    
        /// <summary>
        /// Nullable section number; null and 0 are distinct stored states.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SectionNum
        {
            get
            {
                return _SectionNum;
            }
            set
            {
                ReportPropertyChanging("SectionNum");
                _SectionNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SectionNum");
            }
        }
        private Nullable<global::System.Int32> _SectionNum;
    
        /// <summary>
        /// SectionKey and SectionContent accept null and empty strings alike; no length or format
        /// check happens here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SectionKey
        {
            get
            {
                return _SectionKey;
            }
            set
            {
                ReportPropertyChanging("SectionKey");
                _SectionKey = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SectionKey");
            }
        }
        private global::System.String _SectionKey;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SectionContent
        {
            get
            {
                return _SectionContent;
            }
            set
            {
                ReportPropertyChanging("SectionContent");
                _SectionContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SectionContent");
            }
        }
        private global::System.String _SectionContent;
    
        /// <summary>
        /// IntPrepareOne, IntPrepareTwo and StringPrepareOne are nullable columns whose setters
        /// only pass values through SetValidValue and raise the usual notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IntPrepareOne
        {
            get
            {
                return _IntPrepareOne;
            }
            set
            {
                ReportPropertyChanging("IntPrepareOne");
                _IntPrepareOne = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntPrepareOne");
            }
        }
        private Nullable<global::System.Int32> _IntPrepareOne;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IntPrepareTwo
        {
            get
            {
                return _IntPrepareTwo;
            }
            set
            {
                ReportPropertyChanging("IntPrepareTwo");
                _IntPrepareTwo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntPrepareTwo");
            }
        }
        private Nullable<global::System.Int32> _IntPrepareTwo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String StringPrepareOne
        {
            get
            {
                return _StringPrepareOne;
            }
            set
            {
                ReportPropertyChanging("StringPrepareOne");
                _StringPrepareOne = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StringPrepareOne");
            }
        }
        private global::System.String _StringPrepareOne;

        #endregion

        #region 导航属性

        /// <summary>
        /// Single-valued back-reference to the owning content. The role string SelfExerContent must
        /// match the far end declared on SelfExerContent.SelfExerContentSection for the same
        /// relationship name.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerContentSection_SelfExerContentSection", "SelfExerContent")]
        public SelfExerContent SelfExerContent
        {
            get
            {
                // Reads Value from the shared EntityReference; it is null until an owner is
                // attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExerContent>("WriteSysUnDBModel.FK_SelfExerContentSection_SelfExerContentSection", "SelfExerContent").Value;
            }
            // Assigning null removes the link to the owner; assigning an entity moves this section
            // under it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExerContent>("WriteSysUnDBModel.FK_SelfExerContentSection_SelfExerContentSection", "SelfExerContent").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SelfExerContent> SelfExerContentReference
        {
            get
            {
                // The same reference object the setter and getter above use, exposed so callers
                // can Load it or inspect its EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SelfExerContent>("WriteSysUnDBModel.FK_SelfExerContentSection_SelfExerContentSection", "SelfExerContent");
            }
            set
            {
                // A null assignment is dropped silently; a non-null reference is handed to the
                // relationship manager for initialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SelfExerContent>("WriteSysUnDBModel.FK_SelfExerContentSection_SelfExerContentSection", "SelfExerContent", value);
                }
            }
        }

        #endregion
    }

    #endregion

}
#pragma warning restore 1591
