/*
 * Maps the StuExerParagraphAnaly entity of the WriteSysUnDBModel model to an Entity Framework
 * EntityObject. It holds an integer key, an optional StuExerId and nullable ParagraphAnalyContent
 * text, plus a many-to-one link to StuExer through FK_StuExerParagraphAnaly_StuExer. Setters
 * report changes to the base class around each field write, which feeds change tracking and
 * property-change events. The navigation property and StuExerReference both resolve the same
 * EntityReference from the relationship manager, so reading one reflects writes through the other.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace WriteSysEntity.DB
{
    /// <summary>
    /// IsReference=true makes data contract serialization keep object identity, writing an instance
    /// once and pointing back to it when the graph meets it again.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerParagraphAnaly")]
    public class StuExerParagraphAnaly : EntityObject
    {

        #region Factory Method
    
        /// <summary>
        /// Create a new StuExerParagraphAnaly object.
        /// 
        /// </summary>
        /// <param name="stuExerParagraphAnalyId">Initial value of the StuExerParagraphAnalyId property.</param>
        public static StuExerParagraphAnaly CreateStuExerParagraphAnaly(global::System.Int32 stuExerParagraphAnalyId)
        {
            // The factory sets only the key. Because that setter ignores equal values,
            // CreateStuExerParagraphAnaly(0) raises no notifications, and
            // CreateStuExerParagraphAnaly(12) reports one change and stores 12.
            StuExerParagraphAnaly stuExerParagraphAnaly = new StuExerParagraphAnaly();
            stuExerParagraphAnaly.StuExerParagraphAnalyId = stuExerParagraphAnalyId;
            return stuExerParagraphAnaly;
        }

        #endregion

        #region 简单属性

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int StuExerParagraphAnalyId
        {
            get
            {
                return _StuExerParagraphAnalyId;
            }
            set
            {
                // Equality guard: setting the key to its current value fires no
                // ReportPropertyChanging/Changed pair.
                if (_StuExerParagraphAnalyId != value)
                {
				    // The order matters: the changing notice goes out while the old value is still
				    // in the field, and the changed notice goes out after the new one is stored.
				    ReportPropertyChanging("StuExerParagraphAnalyId");
                    _StuExerParagraphAnalyId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuExerParagraphAnalyId");
                }
            }
        }
        private int _StuExerParagraphAnalyId;
        /// <summary>
        /// Backing store for the nullable StuExerId; null stands for no StuExer id on this row.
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
				// No equality guard, so assigning the same value still raises both notifications.
				ReportPropertyChanging("StuExerId");
                _StuExerId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuExerId");
            }
        }

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ParagraphAnalyContent
        {
            get
            {
                return _ParagraphAnalyContent;
            }
            set
            {
				ReportPropertyChanging("ParagraphAnalyContent");
                // The second argument, true, permits null content; it must stay consistent with
                // IsNullable=true, since SetValidValue throws on null when told the value is not
                // nullable.
                _ParagraphAnalyContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ParagraphAnalyContent");
            }
        }
        private string _ParagraphAnalyContent;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// Hidden from XML and SOAP serialization and not a data member, so only StuExerReference
        /// travels with data contract serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerParagraphAnaly_StuExer", "StuExer")]
        [XmlIgnore]
        [SoapIgnore]
        public StuExer StuExer
        {
            get
            {
                // Looks up the reference by the qualified relationship name and the StuExer role,
                // then returns its Value, which is null when nothing is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerParagraphAnaly_StuExer", "StuExer").Value;
            }
            // Assigning null removes the relationship; assigning a StuExer replaces the previous
            // one.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerParagraphAnaly_StuExer", "StuExer").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) keeps this reference out of designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerParagraphAnaly_StuExer", "StuExer");
            }
            set
            {
                // Null is silently ignored. Any other reference is handed to
                // InitializeRelatedReference, which attaches an externally built reference such as
                // a deserialized one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerParagraphAnaly_StuExer", "StuExer", value);
                }
            }
        }

        #endregion

    }
}
