/*
 * Maps the StuExerSent entity of WriteSysUnDBModel to an Entity Framework EntityObject. It holds
 * an integer key, an optional StuExerID, nullable mark, number, position and index integers, four
 * nullable text columns and a nullable CreateDate. Scalar writes go through
 * ReportPropertyChanging, StructuralObject.SetValidValue and ReportPropertyChanged, so tracking
 * and change events follow each edit. Two navigations are exposed: a single StuExer, reachable
 * both directly and as StuExerReference, and a collection of StuExerSentIndex children. All of
 * them come from the entity's relationship manager using the relationship names given in their
 * attributes.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace WriteSysEntity.DB
{
    /// <summary>
    /// IsReference=true keeps object identity during data contract serialization, so a graph that
    /// reaches the same sentence through its parent and its index children writes it once.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerSent")]
    public class StuExerSent : EntityObject
    {

        #region Factory Method
    
        /// <summary>
        /// Create a new StuExerSent object.
        /// 
        /// </summary>
        /// <param name="stuExerSentId">Initial value of the StuExerSentId property.</param>
        public static StuExerSent CreateStuExerSent(global::System.Int32 stuExerSentId)
        {
            // Only the key is assigned; every other column stays null and both navigations stay
            // empty. The key setter skips equal values, so an argument of 0 changes nothing, while
            // 9 reports a change and stores 9.
            StuExerSent stuExerSent = new StuExerSent();
            stuExerSent.StuExerSentId = stuExerSentId;
            return stuExerSent;
        }

        #endregion

        #region 简单属性

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int StuExerSentId
        {
            get
            {
                return _StuExerSentId;
            }
            set
            {
                // Assigning the current key is a no-op and raises no change events.
                if (_StuExerSentId != value)
                {
				    // The changing notice must come before the write and the changed notice after
				    // it, so observers see the old and new values in that order.
				    ReportPropertyChanging("StuExerSentId");
                    _StuExerSentId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuExerSentId");
                }
            }
        }
        private int _StuExerSentId;

    
        /// <summary>
        /// This attribute leaves out EntityKeyProperty, which defaults to false, so StuExerID is
        /// still not part of the key. Its spelling with a capital D differs from StuExerId on the
        /// related entities, and the string passed to the Report calls must match the property name
        /// exactly.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> StuExerID
        {
            get
            {
                return _StuExerID;
            }
            set
            {
				// Non-key setters have no equality guard, so each assignment raises both
				// notifications even when the value is unchanged.
				ReportPropertyChanging("StuExerID");
                _StuExerID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuExerID");
            }
        }
        private global::System.Nullable<int> _StuExerID;

    
        /// <summary>
        /// ParagraphMark and SentMark are independent nullable ints. Nothing in this class derives
        /// one from the other or checks them against the sentence text.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ParagraphMark
        {
            get
            {
                return _ParagraphMark;
            }
            set
            {
				ReportPropertyChanging("ParagraphMark");
                _ParagraphMark = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParagraphMark");
            }
        }
        private global::System.Nullable<int> _ParagraphMark;

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> SentMark
        {
            get
            {
                return _SentMark;
            }
            set
            {
				ReportPropertyChanging("SentMark");
                _SentMark = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentMark");
            }
        }
        private global::System.Nullable<int> _SentMark;

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SentContent
        {
            get
            {
                return _SentContent;
            }
            set
            {
				ReportPropertyChanging("SentContent");
                // The true argument permits null and must agree with IsNullable=true;
                // SetValidValue throws on null when that flag is false.
                _SentContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SentContent");
            }
        }
        private string _SentContent;

    
        /// <summary>
        /// TransContent, StandardTrans and AutoTrans are separate nullable strings stored side by
        /// side. The class neither compares them nor fills one from another.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TransContent
        {
            get
            {
                return _TransContent;
            }
            set
            {
				ReportPropertyChanging("TransContent");
                _TransContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TransContent");
            }
        }
        private string _TransContent;

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string StandardTrans
        {
            get
            {
                return _StandardTrans;
            }
            set
            {
				ReportPropertyChanging("StandardTrans");
                _StandardTrans = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StandardTrans");
            }
        }
        private string _StandardTrans;

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AutoTrans
        {
            get
            {
                return _AutoTrans;
            }
            set
            {
				ReportPropertyChanging("AutoTrans");
                _AutoTrans = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AutoTrans");
            }
        }
        private string _AutoTrans;

    
        /// <summary>
        /// CreateDate is nullable and is stored exactly as assigned. Nothing here sets it
        /// automatically or converts its DateTimeKind.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
				ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _CreateDate;

    
        /// <summary>
        /// SentNo is an optional integer with no range check, so any int or null is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> SentNo
        {
            get
            {
                return _SentNo;
            }
            set
            {
				ReportPropertyChanging("SentNo");
                _SentNo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentNo");
            }
        }
        private global::System.Nullable<int> _SentNo;

    
        /// <summary>
        /// SentStart and SentEnd are stored independently. The class does not enforce any ordering
        /// between them, so callers that rely on one must keep it themselves.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> SentStart
        {
            get
            {
                return _SentStart;
            }
            set
            {
				ReportPropertyChanging("SentStart");
                _SentStart = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentStart");
            }
        }
        private global::System.Nullable<int> _SentStart;

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> SentEnd
        {
            get
            {
                return _SentEnd;
            }
            set
            {
				ReportPropertyChanging("SentEnd");
                _SentEnd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentEnd");
            }
        }
        private global::System.Nullable<int> _SentEnd;

    
        /// <summary>
        /// SlideIndex and ShapeIndex are optional integers with no range check. Null means the
        /// value was not recorded.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> SlideIndex
        {
            get
            {
                return _SlideIndex;
            }
            set
            {
				ReportPropertyChanging("SlideIndex");
                _SlideIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SlideIndex");
            }
        }
        private global::System.Nullable<int> _SlideIndex;

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ShapeIndex
        {
            get
            {
                return _ShapeIndex;
            }
            set
            {
				ReportPropertyChanging("ShapeIndex");
                _ShapeIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShapeIndex");
            }
        }
        private global::System.Nullable<int> _ShapeIndex;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this navigation out of XML and SOAP serialization, and
        /// without DataMember it is also skipped by the data contract serializer; StuExerReference
        /// carries the link instead.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerSent_StuExer", "StuExer")]
        public StuExer StuExer
        {
            get
            {
                // Resolves the FK_StuExerSent_StuExer reference for the StuExer role and returns
                // its Value, which is null when no StuExer is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSent_StuExer", "StuExer").Value;
            }
            // Setting null removes the parent link; setting an entity replaces the previously
            // linked StuExer.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSent_StuExer", "StuExer").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides this reference from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSent_StuExer", "StuExer");
            }
            set
            {
                // A null reference is ignored. A non-null one is attached through
                // InitializeRelatedReference, as happens when a deserialized reference is
                // reconnected to the entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSent_StuExer", "StuExer", value);
                }
            }
        }

    
        /// <summary>
        /// The one-to-many side of FK_StuExerSentIndex_StuExerSent. It is hidden from XML and SOAP
        /// serialization, and without DataMember the data contract serializer skips it as well.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerSentIndex_StuExerSent", "StuExerSentIndex")]
        public EntityCollection<StuExerSentIndex> StuExerSentIndex
        {
            get
            {
                // Returns the live EntityCollection from the relationship manager, so adding or
                // removing StuExerSentIndex items through it changes the relationship itself
                // rather than a copy.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StuExerSentIndex>("WriteSysUnDBModel.FK_StuExerSentIndex_StuExerSent", "StuExerSentIndex");
            }
            set
            {
                // Null is ignored and the current collection stays in place. A non-null collection
                // is attached with InitializeRelatedCollection, which connects one built
                // elsewhere, such as a deserialized one, to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StuExerSentIndex>("WriteSysUnDBModel.FK_StuExerSentIndex_StuExerSent", "StuExerSentIndex", value);
                }
            }
        }

        #endregion

    }
}
