/*
 * Maps the StuExerSection entity of WriteSysUnDBModel to an Entity Framework EntityObject.
 * SectionId is its only key, StuExerId is a required int, and SectionNum, SectionKey,
 * SectionContent and three spare-looking nullable columns carry optional data. Every scalar setter
 * reports the change to the base class before and after writing its field, and only the SectionId
 * setter first checks whether the value actually differs. The StuExer navigation property and
 * StuExerReference share one EntityReference from the relationship manager under
 * FK_StuExerSection_StuExer.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace WriteSysEntity.DB
{
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so an instance met
    /// twice in a graph is written once and then referenced.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerSection")]
    public class StuExerSection : EntityObject
    {

        #region Factory Method
    
        /// <summary>
        /// Create a new StuExerSection object.
        /// 
        /// </summary>
        /// <param name="sectionId">Initial value of the SectionId property.</param>
        /// <param name="stuExerId">Initial value of the StuExerId property.</param>
        public static StuExerSection CreateStuExerSection(global::System.Int32 sectionId, global::System.Int32 stuExerId)
        {
            // Both required columns are set here. Tracing CreateStuExerSection(3, 12): the
            // SectionId setter sees 3 differ from 0, reports it and stores 3; the StuExerId setter
            // has no guard, so it reports and stores 12. With (0, 0), SectionId does nothing while
            // StuExerId still raises both notifications.
            StuExerSection stuExerSection = new StuExerSection();
            stuExerSection.SectionId = sectionId;
            stuExerSection.StuExerId = stuExerId;
            return stuExerSection;
        }

        #endregion

        #region 简单属性

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int SectionId
        {
            get
            {
                return _SectionId;
            }
            set
            {
                // Only the key setter compares first, so assigning the current SectionId raises no
                // change events.
                if (_SectionId != value)
                {
				    // Changing is reported while the old value is still in the field and Changed
				    // after the new value is stored; swapping these would hand observers the wrong
				    // before and after values.
				    ReportPropertyChanging("SectionId");
                    _SectionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SectionId");
                }
            }
        }
        private int _SectionId;

    
        /// <summary>
        /// IsNullable=false and a plain int mean this column always has a value. An instance built
        /// without the factory holds 0 here until it is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int StuExerId
        {
            get
            {
                return _StuExerId;
            }
            set
            {
				// There is no equality check, so every assignment fires both notifications, even
				// when the value is unchanged.
				ReportPropertyChanging("StuExerId");
                _StuExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuExerId");
            }
        }
        private int _StuExerId;

    
        /// <summary>
        /// SectionNum is optional; null means no number is stored for the section.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> SectionNum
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
        private global::System.Nullable<int> _SectionNum;

    
        /// <summary>
        /// SectionKey is an ordinary nullable column, not part of the entity key; only SectionId
        /// carries EntityKeyProperty=true.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SectionKey
        {
            get
            {
                return _SectionKey;
            }
            set
            {
				ReportPropertyChanging("SectionKey");
                // The true argument admits null, matching IsNullable=true. SetValidValue throws on
                // null when it is false.
                _SectionKey = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SectionKey");
            }
        }
        private string _SectionKey;

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SectionContent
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
        private string _SectionContent;

    
        /// <summary>
        /// IntPrepareOne, IntPrepareTwo and StringPrepareOne are plain nullable scalars with no
        /// logic in this class beyond the same report, store and report sequence.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> IntPrepareOne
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
        private global::System.Nullable<int> _IntPrepareOne;

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> IntPrepareTwo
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
        private global::System.Nullable<int> _IntPrepareTwo;

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string StringPrepareOne
        {
            get
            {
                return _StringPrepareOne;
            }
            set
            {
				ReportPropertyChanging("StringPrepareOne");
                // As with the other string columns, the true argument lets null through.
                _StringPrepareOne = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StringPrepareOne");
            }
        }
        private string _StringPrepareOne;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// Excluded from XML and SOAP serialization and not a DataMember, so in data contract
        /// serialization the link travels only through StuExerReference.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerSection_StuExer", "StuExer")]
        public StuExer StuExer
        {
            get
            {
                // Returns the Value of the FK_StuExerSection_StuExer reference for the StuExer
                // role, which is null when no StuExer is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSection_StuExer", "StuExer").Value;
            }
            // Setting null breaks the link; setting an entity replaces the previously linked
            // StuExer.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSection_StuExer", "StuExer").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) keeps the raw reference out of designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSection_StuExer", "StuExer");
            }
            set
            {
                // Null is ignored and the current reference remains. A non-null reference goes to
                // InitializeRelatedReference, which attaches a reference built elsewhere, such as
                // a deserialized one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerSection_StuExer", "StuExer", value);
                }
            }
        }

        #endregion

    }
}
