/*
 * Represents one row of the TeachExer entity set in an Entity Framework ObjectContext model.
 * Scalar properties hold the columns, and navigation properties reach related rows through the
 * RelationshipManager that EntityObject provides. Each scalar setter wraps its assignment in
 * ReportPropertyChanging and ReportPropertyChanged, so the change tracker and any PropertyChanged
 * listeners see the edit. StructuralObject.SetValidValue enforces the nullability declared on each
 * property's attribute. CreateTeachExer fills every non-nullable column in one call, and the
 * navigation properties find their related end by association and role name strings that must
 * match the model.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="TeachExer")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TeachExer : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TeachExer object.
        /// </summary>
        /// <param name="teachExerID">Initial value of the TeachExerID property.</param>
        /// <param name="teachExerTitle">Initial value of the TeachExerTitle property.</param>
        /// <param name="ifHandWrite">Initial value of the IfHandWrite property.</param>
        /// <param name="exerEndTime">Initial value of the ExerEndTime property.</param>
        /// <param name="ifPublish">Initial value of the IfPublish property.</param>
        /// <param name="ifTimeExer">Initial value of the IfTimeExer property.</param>
        /// <param name="exerType">Initial value of the ExerType property.</param>
        /// <param name="ifShowWord">Initial value of the IfShowWord property.</param>
        /// <param name="ifShowSent">Initial value of the IfShowSent property.</param>
        public static TeachExer CreateTeachExer(global::System.Int32 teachExerID, global::System.String teachExerTitle, global::System.String ifHandWrite, global::System.DateTime exerEndTime, global::System.String ifPublish, global::System.String ifTimeExer, global::System.String exerType, global::System.String ifShowWord, global::System.String ifShowSent)
        {
            // The new object starts detached, so no ObjectContext records the setter notifications
            // below until it is attached or added.
            TeachExer teachExer = new TeachExer();
            // Values are assigned through the public properties rather than the backing fields, so
            // each setter's validation runs. A null for any string parameter here throws, because
            // each of those setters passes false to SetValidValue.
            teachExer.TeachExerID = teachExerID;
            teachExer.TeachExerTitle = teachExerTitle;
            teachExer.IfHandWrite = ifHandWrite;
            // ExerEndTime is a non-nullable DateTime. An object built with new instead of this
            // factory keeps default(DateTime) here until the property is set.
            teachExer.ExerEndTime = exerEndTime;
            teachExer.IfPublish = ifPublish;
            teachExer.IfTimeExer = ifTimeExer;
            teachExer.ExerType = exerType;
            teachExer.IfShowWord = ifShowWord;
            teachExer.IfShowSent = ifShowSent;
            // Nullable columns such as TeachExerDesc, WordNum, PublishTime and CorrectNum are not
            // parameters and stay null on the returned object until they are set.
            return teachExer;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TeachExerID
        {
            get
            {
                return _TeachExerID;
            }
            set
            {
                // Only the key setter compares before reporting. For example, assigning 5 when
                // TeachExerID already holds 5 raises no events, while assigning 6 raises Changing,
                // stores 6, then raises Changed. This stops a same-value assignment on a tracked
                // entity from being reported as a key change, which the state manager rejects for
                // attached entities.
                if (_TeachExerID != value)
                {
                    // This call runs before the field write so the tracker sees the old value
                    // first. The string must match the property name exactly.
                    ReportPropertyChanging("TeachExerID");
                    // For an Int32, SetValidValue returns the value as given, with no range check,
                    // so zero and negative keys pass through.
                    _TeachExerID = StructuralObject.SetValidValue(value);
                    // This completes the Changing/Changed pair opened above. The tracker expects
                    // both calls, in this order, with the same property name.
                    ReportPropertyChanged("TeachExerID");
                }
            }
        }
        /// <summary>
        /// Writing this backing field directly skips the notifications, so code outside the
        /// property should go through TeachExerID.
        /// </summary>
        private global::System.Int32 _TeachExerID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String StartParagraphContent
        {
            get
            {
                return _StartParagraphContent;
            }
            set
            {
                // Non-key setters report without comparing, so assigning identical text still
                // raises both events.
                ReportPropertyChanging("StartParagraphContent");
                // Passing true lets null through, which matches IsNullable=true on the attribute.
                // The required string columns pass false instead and throw on null.
                _StartParagraphContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StartParagraphContent");
            }
        }
        private global::System.String _StartParagraphContent;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TailerParagraphContent
        {
            get
            {
                return _TailerParagraphContent;
            }
            set
            {
                ReportPropertyChanging("TailerParagraphContent");
                _TailerParagraphContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TailerParagraphContent");
            }
        }
        private global::System.String _TailerParagraphContent;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                ReportPropertyChanging("CategoryID");
                // CategoryID is a Nullable<int>, so null is a valid stored value, and
                // SetValidValue passes it through unchecked.
                _CategoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryID");
            }
        }
        private Nullable<global::System.Int32> _CategoryID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ArticleTypeID
        {
            get
            {
                return _ArticleTypeID;
            }
            set
            {
                ReportPropertyChanging("ArticleTypeID");
                // This scalar is stored on its own. Nothing in this setter reads or changes the
                // ArticleType navigation property further down.
                _ArticleTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ArticleTypeID");
            }
        }
        private Nullable<global::System.Int32> _ArticleTypeID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SysUserID
        {
            get
            {
                return _SysUserID;
            }
            set
            {
                ReportPropertyChanging("SysUserID");
                _SysUserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SysUserID");
            }
        }
        private Nullable<global::System.Int32> _SysUserID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TeachExerTitle
        {
            get
            {
                return _TeachExerTitle;
            }
            set
            {
                ReportPropertyChanging("TeachExerTitle");
                // TeachExerTitle is non-nullable, so passing false makes SetValidValue throw
                // ConstraintException on null. An empty string still passes.
                _TeachExerTitle = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TeachExerTitle");
            }
        }
        private global::System.String _TeachExerTitle;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TeachExerDesc
        {
            get
            {
                return _TeachExerDesc;
            }
            set
            {
                ReportPropertyChanging("TeachExerDesc");
                _TeachExerDesc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TeachExerDesc");
            }
        }
        private global::System.String _TeachExerDesc;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> WordNum
        {
            get
            {
                return _WordNum;
            }
            set
            {
                ReportPropertyChanging("WordNum");
                _WordNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WordNum");
            }
        }
        private Nullable<global::System.Int32> _WordNum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IfHandWrite
        {
            get
            {
                return _IfHandWrite;
            }
            set
            {
                ReportPropertyChanging("IfHandWrite");
                // IfHandWrite is a string column, not a bool. Any non-null text is accepted, and
                // no particular values are checked here.
                _IfHandWrite = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IfHandWrite");
            }
        }
        private global::System.String _IfHandWrite;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ExerEndTime
        {
            get
            {
                return _ExerEndTime;
            }
            set
            {
                ReportPropertyChanging("ExerEndTime");
                // SetValidValue returns the DateTime unchanged here, with no check on its Kind or
                // range.
                _ExerEndTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExerEndTime");
            }
        }
        private global::System.DateTime _ExerEndTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ExerMakeTime
        {
            get
            {
                return _ExerMakeTime;
            }
            set
            {
                ReportPropertyChanging("ExerMakeTime");
                // ExerMakeTime is nullable, so null means "not set", unlike ExerEndTime, which
                // always holds some DateTime.
                _ExerMakeTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExerMakeTime");
            }
        }
        private Nullable<global::System.DateTime> _ExerMakeTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IfPublish
        {
            get
            {
                return _IfPublish;
            }
            set
            {
                ReportPropertyChanging("IfPublish");
                // Like the other required flag strings, IfPublish rejects null but accepts any
                // other text. Nothing here ties it to PublishTime.
                _IfPublish = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IfPublish");
            }
        }
        private global::System.String _IfPublish;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> PublishTime
        {
            get
            {
                return _PublishTime;
            }
            set
            {
                ReportPropertyChanging("PublishTime");
                _PublishTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PublishTime");
            }
        }
        private Nullable<global::System.DateTime> _PublishTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IfTimeExer
        {
            get
            {
                return _IfTimeExer;
            }
            set
            {
                ReportPropertyChanging("IfTimeExer");
                // IfTimeExer and WriteDur are independent columns. No code here requires WriteDur
                // to have a value when IfTimeExer is set.
                _IfTimeExer = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IfTimeExer");
            }
        }
        private global::System.String _IfTimeExer;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> WriteDur
        {
            get
            {
                return _WriteDur;
            }
            set
            {
                ReportPropertyChanging("WriteDur");
                _WriteDur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WriteDur");
            }
        }
        private Nullable<global::System.Int32> _WriteDur;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ExerType
        {
            get
            {
                return _ExerType;
            }
            set
            {
                ReportPropertyChanging("ExerType");
                _ExerType = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ExerType");
            }
        }
        private global::System.String _ExerType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IfShowWord
        {
            get
            {
                return _IfShowWord;
            }
            set
            {
                ReportPropertyChanging("IfShowWord");
                _IfShowWord = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IfShowWord");
            }
        }
        /// <summary>
        /// The non-null rule lives only in the setter. An object created with new and never
        /// assigned keeps null in this field and the other required string fields.
        /// </summary>
        private global::System.String _IfShowWord;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IfShowSent
        {
            get
            {
                return _IfShowSent;
            }
            set
            {
                ReportPropertyChanging("IfShowSent");
                _IfShowSent = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IfShowSent");
            }
        }
        private global::System.String _IfShowSent;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TeachExerRefDoc
        {
            get
            {
                return _TeachExerRefDoc;
            }
            set
            {
                ReportPropertyChanging("TeachExerRefDoc");
                // This string column is separate from the RefDoc collection below, and setting one
                // does not touch the other.
                _TeachExerRefDoc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TeachExerRefDoc");
            }
        }
        private global::System.String _TeachExerRefDoc;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ISSection
        {
            get
            {
                return _ISSection;
            }
            set
            {
                ReportPropertyChanging("ISSection");
                // ISSection and SectionCount are stored independently. Neither setter reads or
                // adjusts the other.
                _ISSection = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ISSection");
            }
        }
        private global::System.String _ISSection;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SectionCount
        {
            get
            {
                return _SectionCount;
            }
            set
            {
                ReportPropertyChanging("SectionCount");
                _SectionCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SectionCount");
            }
        }
        private Nullable<global::System.Int32> _SectionCount;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ifAssistant
        {
            get
            {
                return _ifAssistant;
            }
            set
            {
                ReportPropertyChanging("ifAssistant");
                // This property name starts with a lowercase letter. The strings passed to
                // ReportPropertyChanging and ReportPropertyChanged must keep that exact casing to
                // match the model property.
                _ifAssistant = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ifAssistant");
            }
        }
        private global::System.String _ifAssistant;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ifOutline
        {
            get
            {
                return _ifOutline;
            }
            set
            {
                ReportPropertyChanging("ifOutline");
                _ifOutline = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ifOutline");
            }
        }
        private global::System.String _ifOutline;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ifOutOfDate
        {
            get
            {
                return _ifOutOfDate;
            }
            set
            {
                ReportPropertyChanging("ifOutOfDate");
                _ifOutOfDate = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ifOutOfDate");
            }
        }
        private global::System.String _ifOutOfDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> CorrectNum
        {
            get
            {
                return _CorrectNum;
            }
            set
            {
                ReportPropertyChanging("CorrectNum");
                _CorrectNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CorrectNum");
            }
        }
        private Nullable<global::System.Int32> _CorrectNum;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TEACHEXE_RELATIONS_ARTICLET", "ArticleType")]
        public ArticleType ArticleType
        {
            get
            {
                // Value is the ArticleType at the other end of FK_TEACHEXE_RELATIONS_ARTICLET. It
                // is null when nothing has been loaded into or assigned to that end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_ARTICLET", "ArticleType").Value;
            }
            // Assigning Value links this exercise to the given ArticleType. Because this setter
            // has no null check, assigning null clears the link, unlike ArticleTypeReference.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_ARTICLET", "ArticleType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ArticleType> ArticleTypeReference
        {
            // The EntityReference exposes Load, IsLoaded and EntityKey for this relationship. This
            // property carries DataMember, while the entity-valued ArticleType property does not.
            get
            {
                // These association and role strings repeat those used by ArticleType above. If
                // the model's association is renamed, both places must change together.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArticleType>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_ARTICLET", "ArticleType");
            }
            set
            {
                // A null assignment is ignored and the current reference is kept. A non-null value
                // goes to InitializeRelatedReference, which lets a deserializer hand back the
                // reference object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArticleType>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_ARTICLET", "ArticleType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EXERFILE_RELATIONS_TEACHEXE", "ExerFile")]
        public EntityCollection<ExerFile> ExerFile
        {
            get
            {
                // This is the ExerFile collection end of FK_EXERFILE_RELATIONS_TEACHEXE. Items
                // appear only once they are added, attached or loaded, for example through the
                // collection's Load method.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExerFile>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_TEACHEXE", "ExerFile");
            }
            set
            {
                // As with the reference setters, null is skipped so the current collection stays
                // in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExerFile>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_TEACHEXE", "ExerFile", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EXERKEYW_RELATIONS_TEACHEXE", "ExerKeyWord")]
        public EntityCollection<ExerKeyWord> ExerKeyWord
        {
            get
            {
                // The collection properties carry XmlIgnore and SoapIgnore and no DataMember, so
                // DataContract, XML and SOAP serialization of this entity leave them out.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExerKeyWord>("WriteSysUnDBModel.FK_EXERKEYW_RELATIONS_TEACHEXE", "ExerKeyWord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExerKeyWord>("WriteSysUnDBModel.FK_EXERKEYW_RELATIONS_TEACHEXE", "ExerKeyWord", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_REFDOC_RELATIONS_TEACHEXE", "RefDoc")]
        public EntityCollection<RefDoc> RefDoc
        {
            get
            {
                // Association names mix casing styles, such as FK_REFDOC_RELATIONS_TEACHEXE and
                // FK_TeachExerClass_TeachExer. The lookup uses the exact string, so copy the names
                // as they stand.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RefDoc>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_TEACHEXE", "RefDoc");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RefDoc>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_TEACHEXE", "RefDoc", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_STUEXER_RELATIONS_TEACHEXE", "StuExer")]
        public EntityCollection<StuExer> StuExer
        {
            get
            {
                // Adding a StuExer here lets the relationship manager set the matching end on that
                // StuExer, so both sides of the association stay in step.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExer>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_TEACHEXE", "StuExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExer>("WriteSysUnDBModel.FK_STUEXER_RELATIONS_TEACHEXE", "StuExer", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TEACHEXE_RELATIONS_TEACHER", "Teacher")]
        public Teacher Teacher
        {
            get
            {
                // Value reads the Teacher end of FK_TEACHEXE_RELATIONS_TEACHER. It is null until a
                // Teacher is loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_TEACHER", "Teacher").Value;
            }
            // Like the ArticleType setter, this assigns Value directly, so null removes the link
            // to the Teacher.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_TEACHER", "Teacher").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Teacher> TeacherReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teacher>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_TEACHER", "Teacher");
            }
            set
            {
                // Null is ignored here too, so clearing the teacher has to go through the Teacher
                // property rather than this reference property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Teacher>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_TEACHER", "Teacher", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TeachExerClass_TeachExer", "TeachExerClass")]
        public EntityCollection<TeachExerClass> TeachExerClass
        {
            get
            {
                // TeachExerClass.TeachExer reads the other end of this same association,
                // FK_TeachExerClass_TeachExer. Adding a TeachExerClass here and setting that row's
                // TeachExer describe the same link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TeachExerClass>("WriteSysUnDBModel.FK_TeachExerClass_TeachExer", "TeachExerClass");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TeachExerClass>("WriteSysUnDBModel.FK_TeachExerClass_TeachExer", "TeachExerClass", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TeachExerSection_TeachExer", "TeachExerSection")]
        public EntityCollection<TeachExerSection> TeachExerSection
        {
            get
            {
                // TeachExerSection rows are reached only through this association. Nothing in this
                // class checks their number against the SectionCount scalar.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TeachExerSection>("WriteSysUnDBModel.FK_TeachExerSection_TeachExer", "TeachExerSection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TeachExerSection>("WriteSysUnDBModel.FK_TeachExerSection_TeachExer", "TeachExerSection", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TeachExerTheme_TeachExer", "TeachExerTheme")]
        public EntityCollection<TeachExerTheme> TeachExerTheme
        {
            get
            {
                // TeachExerTheme follows the same pattern: a collection end looked up by
                // association and role name, with no DataMember.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TeachExerTheme>("WriteSysUnDBModel.FK_TeachExerTheme_TeachExer", "TeachExerTheme");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TeachExerTheme>("WriteSysUnDBModel.FK_TeachExerTheme_TeachExer", "TeachExerTheme", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_TheachExerCategory_TeachExer", "TheachExerCategory")]
        public EntityCollection<TheachExerCategory> TheachExerCategory
        {
            get
            {
                // The spelling TheachExerCategory is shared by the type, the property, the role
                // and the association name. Keep it unchanged, because the string lookup must
                // match the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TheachExerCategory>("WriteSysUnDBModel.FK_TheachExerCategory_TeachExer", "TheachExerCategory");
            }
            set
            {
                // A null value is skipped, so the existing TheachExerCategory collection stays
                // attached to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TheachExerCategory>("WriteSysUnDBModel.FK_TheachExerCategory_TeachExer", "TheachExerCategory", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}
