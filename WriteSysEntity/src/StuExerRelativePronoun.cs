/*
 * Maps the StuExerRelativePronoun entity of WriteSysUnDBModel to an Entity Framework EntityObject
 * with an integer key, an optional StuExerId, nullable RelativePronounContent text and a link to
 * one StuExer. Writes to scalar properties go through the base class's ReportPropertyChanging,
 * StructuralObject.SetValidValue and ReportPropertyChanged in that order, so tracking and change
 * events stay in step with the fields. The StuExer navigation and the StuExerReference property
 * are two views of one EntityReference obtained from the relationship manager under the
 * FK_StuExerRelativePronoun_StuExer relationship.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace WriteSysEntity.DB
{
    /// <summary>
    /// IsReference=true tells the data contract serializer to preserve references, so an object
    /// reached twice in a graph is serialized once.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerRelativePronoun")]
    public class StuExerRelativePronoun : EntityObject
    {

        #region Factory Method
    
        /// <summary>
        /// Create a new StuExerRelativePronoun object.
        /// 
        /// </summary>
        /// <param name="stuExerRelativePronounId">Initial value of the StuExerRelativePronounId property.</param>
        public static StuExerRelativePronoun CreateStuExerRelativePronoun(global::System.Int32 stuExerRelativePronounId)
        {
            // Only StuExerRelativePronounId is initialised. For example, an argument of 0 matches
            // the default and triggers nothing, while 5 passes the guard, reports the change and
            // stores 5.
            StuExerRelativePronoun stuExerRelativePronoun = new StuExerRelativePronoun();
            stuExerRelativePronoun.StuExerRelativePronounId = stuExerRelativePronounId;
            return stuExerRelativePronoun;
        }

        #endregion

        #region 简单属性

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int StuExerRelativePronounId
        {
            get
            {
                return _StuExerRelativePronounId;
            }
            set
            {
                // Skipping equal values means reassigning the current key does not raise change
                // events.
                if (_StuExerRelativePronounId != value)
                {
				    // The changing report must precede the write and the changed report must
				    // follow it, so listeners see the old value and then the new one.
				    ReportPropertyChanging("StuExerRelativePronounId");
                    _StuExerRelativePronounId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuExerRelativePronounId");
                }
            }
        }
        private int _StuExerRelativePronounId;
        /// <summary>
        /// Null means no StuExer id is recorded, in line with IsNullable=true on StuExerId.
        /// </summary>
        private global::System.Nullable<int> _StuExerId;

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> StuExerId
        {
            get
            {
                return _StuExerId;
            }
            set
            {
				// This setter has no equality check, so each assignment, including one of the same
				// value, fires both notifications.
				ReportPropertyChanging("StuExerId");
                _StuExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuExerId");
            }
        }

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string RelativePronounContent
        {
            get
            {
                return _RelativePronounContent;
            }
            set
            {
				ReportPropertyChanging("RelativePronounContent");
                // The true flag allows null; it must match the IsNullable=true mapping, because
                // SetValidValue rejects null when the flag is false.
                _RelativePronounContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RelativePronounContent");
            }
        }
        private string _RelativePronounContent;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore exclude this property from XML and SOAP output, and without
        /// DataMember the data contract serializer skips it too, leaving StuExerReference to carry
        /// the link.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerRelativePronoun_StuExer", "StuExer")]
        [XmlIgnore]
        [SoapIgnore]
        public StuExer StuExer
        {
            get
            {
                // Fetches the named reference for the StuExer role and returns its Value, which is
                // null when no StuExer is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerRelativePronoun_StuExer", "StuExer").Value;
            }
            // Null detaches the current StuExer; a non-null entity becomes the new target of the
            // reference.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerRelativePronoun_StuExer", "StuExer").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides this reference in designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerRelativePronoun_StuExer", "StuExer");
            }
            set
            {
                // A null value leaves the existing reference untouched; otherwise
                // InitializeRelatedReference attaches the supplied reference, for example one
                // rebuilt by deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerRelativePronoun_StuExer", "StuExer", value);
                }
            }
        }

        #endregion

    }
}
