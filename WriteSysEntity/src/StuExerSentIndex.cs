/*
 * Maps one row of the StuExerSentIndex table in the WriteSysUnDBModel model as an Entity Framework
 * EntityObject: a word with its part of speech, position number and sentence length, tied to one
 * StuExerSent row. Every scalar setter brackets the write with ReportPropertyChanging and
 * ReportPropertyChanged, so a tracking ObjectContext and any change listeners see it. The
 * StuExerSent navigation property and StuExerSentReference both read the same EntityReference from
 * the relationship manager, so a change made through either one shows through the other.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// One word of a student sentence (StuExerSentId) with its part of speech, for corpus search.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerSentIndex")]
    public partial class StuExerSentIndex : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerSentIndex with its key.
        /// </summary>
        public static StuExerSentIndex CreateStuExerSentIndex(int stuExerSentIndexId)
        {
            // Sets only the key. StuExerSentId, the strings, the numbers and NowDate all stay
            // null, and this method attaches the new object to no context.
            StuExerSentIndex stuExerSentIndex = new StuExerSentIndex();
            stuExerSentIndex.StuExerSentIndexId = stuExerSentIndexId;
            return stuExerSentIndex;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerSentIndexId
        {
            get { return _StuExerSentIndexId; }
            // The equality check makes assigning the current key a no-op that raises no change
            // notifications. The nullable setters below report a change on every assignment, even
            // of an equal value.
            set { if (_StuExerSentIndexId != value) { ReportPropertyChanging("StuExerSentIndexId"); _StuExerSentIndexId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerSentIndexId"); } }
        }
        private int _StuExerSentIndexId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerSentId
        {
            get { return _StuExerSentId; }
            // Holds the foreign key as a plain nullable int. This setter does not touch
            // StuExerSentReference, and the navigation setters do not write this field, so each
            // has to be set on its own.
            set { ReportPropertyChanging("StuExerSentId"); _StuExerSentId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerSentId"); }
        }
        private Nullable<int> _StuExerSentId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string WordName
        {
            get { return _WordName; }
            // Passing true to SetValidValue allows null, so a missing word is stored as null and
            // raises no ConstraintException.
            set { ReportPropertyChanging("WordName"); _WordName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("WordName"); }
        }
        private string _WordName;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string PartOfSpeech
        {
            get { return _PartOfSpeech; }
            set { ReportPropertyChanging("PartOfSpeech"); _PartOfSpeech = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("PartOfSpeech"); }
        }
        private string _PartOfSpeech;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> OrderNumber
        {
            get { return _OrderNumber; }
            // OrderNumber and SentLength are independent nullable ints with no range check here,
            // so nothing stops an OrderNumber greater than SentLength.
            set { ReportPropertyChanging("OrderNumber"); _OrderNumber = StructuralObject.SetValidValue(value); ReportPropertyChanged("OrderNumber"); }
        }
        private Nullable<int> _OrderNumber;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> SentLength
        {
            get { return _SentLength; }
            set { ReportPropertyChanging("SentLength"); _SentLength = StructuralObject.SetValidValue(value); ReportPropertyChanged("SentLength"); }
        }
        private Nullable<int> _SentLength;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> NowDate
        {
            get { return _NowDate; }
            // NowDate is not filled in automatically; it stays null unless a caller assigns it.
            set { ReportPropertyChanging("NowDate"); _NowDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("NowDate"); }
        }
        private Nullable<DateTime> _NowDate;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerSentIndex_StuExerSent", "StuExerSent")]
        public StuExerSent StuExerSent
        {
            // Returns whatever entity the FK_StuExerSentIndex_StuExerSent reference currently
            // holds, or null when it holds none. Assigning null through Value removes the link.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExerSent>("WriteSysUnDBModel.FK_StuExerSentIndex_StuExerSent", "StuExerSent").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExerSent>("WriteSysUnDBModel.FK_StuExerSentIndex_StuExerSent", "StuExerSent").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExerSent> StuExerSentReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExerSent>("WriteSysUnDBModel.FK_StuExerSentIndex_StuExerSent", "StuExerSent"); }
            // A null assignment is ignored and leaves the current reference in place. This
            // property carries DataMember while StuExerSent carries XmlIgnore and SoapIgnore, so
            // data contract serialization passes the link through this reference, and XML and SOAP
            // output leave it out.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExerSent>("WriteSysUnDBModel.FK_StuExerSentIndex_StuExerSent", "StuExerSent", value); } }
        }
    }
}
