/*
 * Maps the Exends table of the WriteSysUnDBModel entity model to an Entity Framework entity. The
 * entity carries ExendMeaning, ExendSrc and Mem, tied to a dictionary word and a word type. Each
 * scalar setter reports the change to the change tracker before and after storing it. The two
 * navigation properties read and write the related rows through the relationship manager under the
 * named foreign-key associations.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// An extended meaning of a dictionary word (WordDicId) of one word type (WordTypeId).
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Exends")]
    public partial class Exends : EntityObject
    {
        /// <summary>
        /// Creates a new Exends with its key.
        /// </summary>
        public static Exends CreateExends(int exendId)
        {
            // Sets just the key; the nullable columns start null until assigned.
            Exends exends = new Exends();
            exends.ExendId = exendId;
            return exends;
        }

        /// <summary>
        /// Entity key, never null; the setter returns without notifying when the value is
        /// unchanged.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ExendId
        {
            get { return _ExendId; }
            set { if (_ExendId != value) { ReportPropertyChanging("ExendId"); _ExendId = StructuralObject.SetValidValue(value); ReportPropertyChanged("ExendId"); } }
        }
        private int _ExendId;

        /// <summary>
        /// Foreign key of the word; unlike the key, its setter reports a change even when the same
        /// value is assigned.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> WordDicId
        {
            get { return _WordDicId; }
            set { ReportPropertyChanging("WordDicId"); _WordDicId = StructuralObject.SetValidValue(value); ReportPropertyChanged("WordDicId"); }
        }
        private Nullable<int> _WordDicId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> WordTypeId
        {
            get { return _WordTypeId; }
            set { ReportPropertyChanging("WordTypeId"); _WordTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("WordTypeId"); }
        }
        private Nullable<int> _WordTypeId;

        /// <summary>
        /// SetValidValue with true accepts null; with false, a null string would throw instead.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ExendMeaning
        {
            get { return _ExendMeaning; }
            set { ReportPropertyChanging("ExendMeaning"); _ExendMeaning = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("ExendMeaning"); }
        }
        private string _ExendMeaning;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ExendSrc
        {
            get { return _ExendSrc; }
            set { ReportPropertyChanging("ExendSrc"); _ExendSrc = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("ExendSrc"); }
        }
        private string _ExendSrc;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Mem
        {
            get { return _Mem; }
            set { ReportPropertyChanging("Mem"); _Mem = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Mem"); }
        }
        private string _Mem;

        /// <summary>
        /// Related WordDict row; Xml and Soap serialization skip it, while WordDictReference below
        /// carries the link for DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Exends_WordDict", "WordDict")]
        public WordDict WordDict
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordDict>("WriteSysUnDBModel.FK_Exends_WordDict", "WordDict").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordDict>("WriteSysUnDBModel.FK_Exends_WordDict", "WordDict").Value = value; }
        }
        /// <summary>
        /// Hidden from property grids; exposes the EntityReference itself, whose Load method can
        /// fetch the WordDict row.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<WordDict> WordDictReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordDict>("WriteSysUnDBModel.FK_Exends_WordDict", "WordDict"); }
            // Replaces the whole reference object, as a deserializer does; a null value is ignored
            // and leaves the current reference.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WordDict>("WriteSysUnDBModel.FK_Exends_WordDict", "WordDict", value); } }
        }

        /// <summary>
        /// Related WordTypes row under the FK_Exends_WordTypes association, read and set the same
        /// way as WordDict.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Exends_WordTypes", "WordTypes")]
        public WordTypes WordTypes
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordTypes>("WriteSysUnDBModel.FK_Exends_WordTypes", "WordTypes").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordTypes>("WriteSysUnDBModel.FK_Exends_WordTypes", "WordTypes").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<WordTypes> WordTypesReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WordTypes>("WriteSysUnDBModel.FK_Exends_WordTypes", "WordTypes"); }
            // Same null rule as WordDictReference: only a non-null reference is installed.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WordTypes>("WriteSysUnDBModel.FK_Exends_WordTypes", "WordTypes", value); } }
        }
    }
}
