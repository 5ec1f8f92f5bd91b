/*
 * Maps the StuExerNegativeWord entity of the WriteSysUnDBModel conceptual model onto an Entity
 * Framework EntityObject. The entity has an integer key, an optional StuExerId, a nullable text
 * column and a navigation link to one StuExer. Each scalar setter wraps its field write between
 * ReportPropertyChanging and ReportPropertyChanged, so the change tracker and any
 * PropertyChanging/PropertyChanged listeners see every edit. StuExer and StuExerReference both ask
 * the relationship manager for the same named reference, so they show the same related object.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace WriteSysEntity.DB
{
    /// <summary>
    /// With IsReference=true the data contract serializer writes each instance once and refers back
    /// to it afterwards, so shared or cyclic references in an entity graph are not repeated or
    /// looped over.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerNegativeWord")]
    public class StuExerNegativeWord : EntityObject
    {

        #region Factory Method
    
        /// <summary>
        /// Create a new StuExerNegativeWord object.
        /// 
        /// </summary>
        /// <param name="stuExerNegativeWordId">Initial value of the StuExerNegativeWordId property.</param>
        public static StuExerNegativeWord CreateStuExerNegativeWord(global::System.Int32 stuExerNegativeWordId)
        {
            // Only the key is filled; StuExerId and NegativeWordContent stay null. The key setter
            // skips equal values, so CreateStuExerNegativeWord(0) leaves the default 0 in place
            // and raises no events, while CreateStuExerNegativeWord(7) reports a change and stores
            // 7.
            StuExerNegativeWord stuExerNegativeWord = new StuExerNegativeWord();
            stuExerNegativeWord.StuExerNegativeWordId = stuExerNegativeWordId;
            return stuExerNegativeWord;
        }

        #endregion

        #region 简单属性

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int StuExerNegativeWordId
        {
            get
            {
                return _StuExerNegativeWordId;
            }
            set
            {
                // Assigning the key it already holds is a no-op, so writing back the same key
                // raises no change events.
                if (_StuExerNegativeWordId != value)
                {
				    // Changing has to be reported before the field is written and Changed after
				    // it, so observers see the old value first and the new one second.
				    ReportPropertyChanging("StuExerNegativeWordId");
                    _StuExerNegativeWordId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuExerNegativeWordId");
                }
            }
        }
        private int _StuExerNegativeWordId;
        /// <summary>
        /// Null means this row records no StuExer id, matching IsNullable=true on the StuExerId
        /// property.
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
				// There is no equality check here, so every assignment, even of the value already
				// held, raises both notifications.
				ReportPropertyChanging("StuExerId");
                _StuExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuExerId");
            }
        }

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string NegativeWordContent
        {
            get
            {
                return _NegativeWordContent;
            }
            set
            {
				ReportPropertyChanging("NegativeWordContent");
                // The true argument lets null through; it has to agree with IsNullable=true on the
                // attribute, because SetValidValue rejects null when that argument is false.
                _NegativeWordContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NegativeWordContent");
            }
        }
        private string _NegativeWordContent;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep XML and SOAP serializers off this property, and it has no
        /// DataMember, so data contract serialization carries the link only through
        /// StuExerReference.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerNegativeWord_StuExer", "StuExer")]
        [XmlIgnore]
        [SoapIgnore]
        public StuExer StuExer
        {
            get
            {
                // Returns the Value of the FK_StuExerNegativeWord_StuExer reference for the
                // StuExer role, which is null when no StuExer is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerNegativeWord_StuExer", "StuExer").Value;
            }
            // Setting null clears the link; setting an entity replaces whatever StuExer was linked
            // before.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerNegativeWord_StuExer", "StuExer").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides the raw reference from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerNegativeWord_StuExer", "StuExer");
            }
            set
            {
                // A null assignment is ignored and the current reference stays. A non-null one is
                // installed through InitializeRelatedReference, which attaches a reference built
                // elsewhere, such as one restored by deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerNegativeWord_StuExer", "StuExer", value);
                }
            }
        }

        #endregion

    }
}
