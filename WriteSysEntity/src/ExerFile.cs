/*
 * Maps four tables of the WriteSysUnDBModel entity model to Entity Framework entities. ExerFile
 * and RefDoc are files and reference documents attached to a teacher exercise, StuExerFile is a
 * file attached to a student exercise, and ExerKeyWord is a row tied to a teacher exercise. The
 * three file types share one shape: a key, an owner id, a file type id, a name, four location
 * strings and an input date, with navigation properties to the owner and to FileType. Scalar
 * setters notify the change tracker around each store, and navigation properties go through the
 * relationship manager by association name.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A file a teacher attaches to an exercise (TeachExerID).
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ExerFile")]
    public partial class ExerFile : EntityObject
    {
        /// <summary>
        /// Creates a new ExerFile with its key.
        /// </summary>
        public static ExerFile CreateExerFile(int exerFileID)
        {
            // Only the key is set; the owner, type, locations and date stay null until the caller
            // fills them.
            ExerFile exerFile = new ExerFile();
            exerFile.ExerFileID = exerFileID;
            return exerFile;
        }

        /// <summary>
        /// Key column, never null; the equality check in the setter means assigning the current id
        /// raises no PropertyChanging or PropertyChanged event.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ExerFileID
        {
            get { return _ExerFileID; }
            // ReportPropertyChanging runs before the store and ReportPropertyChanged after it, so
            // the tracker and any PropertyChanged listeners see the new key.
            set { if (_ExerFileID != value) { ReportPropertyChanging("ExerFileID"); _ExerFileID = StructuralObject.SetValidValue(value); ReportPropertyChanged("ExerFileID"); } }
        }
        /// <summary>
        /// Backing field; reading the property returns it directly, and only the setter goes
        /// through change tracking.
        /// </summary>
        private int _ExerFileID;

        /// <summary>
        /// Id of the owning teacher exercise; nullable, so a file can exist with no exercise set.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> TeachExerID
        {
            get { return _TeachExerID; }
            // No equality check here: every assignment, even of the same value, goes through
            // ReportPropertyChanging and ReportPropertyChanged.
            set { ReportPropertyChanging("TeachExerID"); _TeachExerID = StructuralObject.SetValidValue(value); ReportPropertyChanged("TeachExerID"); }
        }
        private Nullable<int> _TeachExerID;

        /// <summary>
        /// Id of the FileType row; nullable like the owner id.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> FileTypeId
        {
            get { return _FileTypeId; }
            // Notifies on every assignment, so setting the same type id still raises
            // PropertyChanged.
            set { ReportPropertyChanging("FileTypeId"); _FileTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("FileTypeId"); }
        }
        private Nullable<int> _FileTypeId;

        /// <summary>
        /// Display name of the file; the true argument to SetValidValue lets it be null.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ExerFileName
        {
            get { return _ExerFileName; }
            set { ReportPropertyChanging("ExerFileName"); _ExerFileName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("ExerFileName"); }
        }
        private string _ExerFileName;

        /// <summary>
        /// PhysicalAddress, RelativeAddress, WebAddress and FtpAddress are four independent
        /// nullable strings; nothing here derives one from another or checks their format.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string PhysicalAddress
        {
            get { return _PhysicalAddress; }
            set { ReportPropertyChanging("PhysicalAddress"); _PhysicalAddress = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("PhysicalAddress"); }
        }
        private string _PhysicalAddress;

        /// <summary>
        /// Relative location string; this class keeps no link between it and PhysicalAddress.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string RelativeAddress
        {
            get { return _RelativeAddress; }
            set { ReportPropertyChanging("RelativeAddress"); _RelativeAddress = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("RelativeAddress"); }
        }
        private string _RelativeAddress;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string WebAddress
        {
            get { return _WebAddress; }
            set { ReportPropertyChanging("WebAddress"); _WebAddress = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("WebAddress"); }
        }
        private string _WebAddress;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string FtpAddress
        {
            get { return _FtpAddress; }
            set { ReportPropertyChanging("FtpAddress"); _FtpAddress = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("FtpAddress"); }
        }
        private string _FtpAddress;

        /// <summary>
        /// CreateExerFile does not set this date, so unless the caller does, it is saved as null.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> InputDate
        {
            get { return _InputDate; }
            // SetValidValue passes a nullable DateTime through as given, null included.
            set { ReportPropertyChanging("InputDate"); _InputDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("InputDate"); }
        }
        private Nullable<DateTime> _InputDate;

        /// <summary>
        /// Owning TeachExer through FK_EXERFILE_RELATIONS_TEACHEXE; left out of Xml and Soap
        /// serialization, while TeachExerReference carries the link for DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EXERFILE_RELATIONS_TEACHEXE", "TeachExer")]
        public TeachExer TeachExer
        {
            // Each get asks the relationship manager afresh for the reference of this association
            // and role, then reads its Value.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_TEACHEXE", "TeachExer").Value; }
            // Setting Value attaches or replaces the related TeachExer in the relationship;
            // assigning null removes the link.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_TEACHEXE", "TeachExer").Value = value; }
        }
        /// <summary>
        /// Hidden from property grids; gives the EntityReference itself, whose Load method can
        /// fetch the exercise.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TeachExer> TeachExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_TEACHEXE", "TeachExer"); }
            // Replaces the whole reference object, as a DataContract deserializer does; null is
            // ignored so the present reference survives.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TeachExer>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_TEACHEXE", "TeachExer", value); } }
        }

        /// <summary>
        /// File type through FK_EXERFILE_RELATIONS_FILETYPE, same access pattern as TeachExer.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EXERFILE_RELATIONS_FILETYPE", "FileType")]
        public FileType FileType
        {
            // Get and set both look the reference up by association and role name each time, so
            // these names must match the model for the lookup to succeed.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_FILETYPE", "FileType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_FILETYPE", "FileType").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<FileType> FileTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_FILETYPE", "FileType"); }
            // Same rule as TeachExerReference: a null reference is not installed.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FileType>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_FILETYPE", "FileType", value); } }
        }
    }

    /// <summary>
    /// A reference document a teacher attaches to an exercise (TeachExerID).
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="RefDoc")]
    public partial class RefDoc : EntityObject
    {
        /// <summary>
        /// Creates a new RefDoc with its key.
        /// </summary>
        public static RefDoc CreateRefDoc(int refDocID)
        {
            // Same construction as CreateExerFile: only RefDocID is set.
            RefDoc refDoc = new RefDoc();
            refDoc.RefDocID = refDocID;
            return refDoc;
        }

        /// <summary>
        /// Key of the reference document; the setter skips notification when the id is unchanged.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int RefDocID
        {
            get { return _RefDocID; }
            // Same guard as the other keys: an equal value returns without touching the change
            // tracker.
            set { if (_RefDocID != value) { ReportPropertyChanging("RefDocID"); _RefDocID = StructuralObject.SetValidValue(value); ReportPropertyChanged("RefDocID"); } }
        }
        private int _RefDocID;

        /// <summary>
        /// Owning teacher exercise id, nullable; its setter notifies even on an unchanged value.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> TeachExerID
        {
            get { return _TeachExerID; }
            set { ReportPropertyChanging("TeachExerID"); _TeachExerID = StructuralObject.SetValidValue(value); ReportPropertyChanged("TeachExerID"); }
        }
        private Nullable<int> _TeachExerID;

        /// <summary>
        /// FileType id; FileType below navigates the FK_REFDOC_RELATIONS_FILETYPE association.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> FileTypeId
        {
            get { return _FileTypeId; }
            set { ReportPropertyChanging("FileTypeId"); _FileTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("FileTypeId"); }
        }
        private Nullable<int> _FileTypeId;

        /// <summary>
        /// Name of the document; may be null.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string RefDocName
        {
            get { return _RefDocName; }
            // Null is allowed because SetValidValue gets true for its nullable flag.
            set { ReportPropertyChanging("RefDocName"); _RefDocName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("RefDocName"); }
        }
        private string _RefDocName;

        /// <summary>
        /// Location strings, each nullable and set independently of the others.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string PhysicalAddress
        {
            get { return _PhysicalAddress; }
            set { ReportPropertyChanging("PhysicalAddress"); _PhysicalAddress = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("PhysicalAddress"); }
        }
        private string _PhysicalAddress;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string RelativeAddress
        {
            get { return _RelativeAddress; }
            set { ReportPropertyChanging("RelativeAddress"); _RelativeAddress = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("RelativeAddress"); }
        }
        private string _RelativeAddress;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string WebAddress
        {
            get { return _WebAddress; }
            set { ReportPropertyChanging("WebAddress"); _WebAddress = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("WebAddress"); }
        }
        private string _WebAddress;

        /// <summary>
        /// The FTP location is named FtpAddress2 here, unlike FtpAddress on ExerFile and
        /// StuExerFile, so code shared across the three file types has to map it by name.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string FtpAddress2
        {
            get { return _FtpAddress2; }
            set { ReportPropertyChanging("FtpAddress2"); _FtpAddress2 = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("FtpAddress2"); }
        }
        private string _FtpAddress2;

        /// <summary>
        /// Input date; CreateRefDoc leaves it null.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> InputDate
        {
            get { return _InputDate; }
            set { ReportPropertyChanging("InputDate"); _InputDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("InputDate"); }
        }
        private Nullable<DateTime> _InputDate;

        /// <summary>
        /// Owning TeachExer via FK_REFDOC_RELATIONS_TEACHEXE, an association distinct from the one
        /// ExerFile uses; skipped by Xml and Soap serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_REFDOC_RELATIONS_TEACHEXE", "TeachExer")]
        public TeachExer TeachExer
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_TEACHEXE", "TeachExer").Value; }
            // Setting Value links the document to the given exercise; null removes the link.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_TEACHEXE", "TeachExer").Value = value; }
        }
        /// <summary>
        /// EntityReference behind TeachExer, carried by DataContract serialization and hidden from
        /// property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TeachExer> TeachExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_TEACHEXE", "TeachExer"); }
            // Null is ignored; a non-null reference replaces the current one through
            // InitializeRelatedReference.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TeachExer>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_TEACHEXE", "TeachExer", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_REFDOC_RELATIONS_FILETYPE", "FileType")]
        public FileType FileType
        {
            // Reads the FileType row held for this end of the association.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_FILETYPE", "FileType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_FILETYPE", "FileType").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<FileType> FileTypeReference
        {
            // Raw reference for FileType; its Load method can fetch the type row when it is not
            // yet in the context.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_FILETYPE", "FileType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FileType>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_FILETYPE", "FileType", value); } }
        }
    }

    /// <summary>
    /// A file a student hands in with an exercise (StuExerID).
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuExerFile")]
    public partial class StuExerFile : EntityObject
    {
        /// <summary>
        /// Creates a new StuExerFile with its key.
        /// </summary>
        public static StuExerFile CreateStuExerFile(int stuExerFileID)
        {
            // Key-only construction, as for the other two file types.
            StuExerFile stuExerFile = new StuExerFile();
            stuExerFile.StuExerFileID = stuExerFileID;
            return stuExerFile;
        }

        /// <summary>
        /// Key of the student's file; equal assignments are skipped without notification.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int StuExerFileID
        {
            get { return _StuExerFileID; }
            // Like ExerFileID, it notifies before and after storing a changed key.
            set { if (_StuExerFileID != value) { ReportPropertyChanging("StuExerFileID"); _StuExerFileID = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerFileID"); } }
        }
        private int _StuExerFileID;

        /// <summary>
        /// Id of the owning student exercise rather than a teacher exercise; nullable.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> StuExerID
        {
            get { return _StuExerID; }
            // Each assignment is reported to the change tracker, an unchanged value included.
            set { ReportPropertyChanging("StuExerID"); _StuExerID = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuExerID"); }
        }
        private Nullable<int> _StuExerID;

        /// <summary>
        /// FileType id, nullable; FileType below reads the related row.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> FileTypeId
        {
            get { return _FileTypeId; }
            set { ReportPropertyChanging("FileTypeId"); _FileTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("FileTypeId"); }
        }
        private Nullable<int> _FileTypeId;

        /// <summary>
        /// Named ExerFileName, like the ExerFile property, though it belongs to a student's file.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ExerFileName
        {
            get { return _ExerFileName; }
            set { ReportPropertyChanging("ExerFileName"); _ExerFileName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("ExerFileName"); }
        }
        private string _ExerFileName;

        /// <summary>
        /// Location strings, nullable, with no check on format or agreement between them.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string PhysicalAddress
        {
            get { return _PhysicalAddress; }
            set { ReportPropertyChanging("PhysicalAddress"); _PhysicalAddress = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("PhysicalAddress"); }
        }
        private string _PhysicalAddress;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string RelativeAddress
        {
            get { return _RelativeAddress; }
            set { ReportPropertyChanging("RelativeAddress"); _RelativeAddress = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("RelativeAddress"); }
        }
        private string _RelativeAddress;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string WebAddress
        {
            get { return _WebAddress; }
            set { ReportPropertyChanging("WebAddress"); _WebAddress = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("WebAddress"); }
        }
        private string _WebAddress;

        /// <summary>
        /// Unlike RefDoc, the FTP location here is FtpAddress.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string FtpAddress
        {
            get { return _FtpAddress; }
            set { ReportPropertyChanging("FtpAddress"); _FtpAddress = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("FtpAddress"); }
        }
        private string _FtpAddress;

        /// <summary>
        /// Input date, null unless the caller sets it.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> InputDate
        {
            get { return _InputDate; }
            // Stored as given; a null date is allowed.
            set { ReportPropertyChanging("InputDate"); _InputDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("InputDate"); }
        }
        private Nullable<DateTime> _InputDate;

        /// <summary>
        /// Owning StuExer via FK_StuExerFile_StuExer; excluded from Xml and Soap serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerFile_StuExer", "StuExer")]
        public StuExer StuExer
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFile_StuExer", "StuExer").Value; }
            // Assigning null through Value clears the link to the student exercise.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFile_StuExer", "StuExer").Value = value; }
        }
        /// <summary>
        /// DataContract-serialized EntityReference behind StuExer; its Load method fetches the
        /// exercise row.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StuExer> StuExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFile_StuExer", "StuExer"); }
            // A null reference is ignored rather than clearing the link; clearing goes through
            // StuExer = null.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuExer>("WriteSysUnDBModel.FK_StuExerFile_StuExer", "StuExer", value); } }
        }

        /// <summary>
        /// FileType via FK_StuExerFile_FileType, same pattern as StuExer.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerFile_FileType", "FileType")]
        public FileType FileType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_StuExerFile_FileType", "FileType").Value; }
            // Setting Value attaches the given FileType to this file; null removes the link.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_StuExerFile_FileType", "FileType").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<FileType> FileTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FileType>("WriteSysUnDBModel.FK_StuExerFile_FileType", "FileType"); }
            // Only non-null references are installed.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FileType>("WriteSysUnDBModel.FK_StuExerFile_FileType", "FileType", value); } }
        }
    }

    /// <summary>
    /// A key word row of a teacher exercise (TeachExerID).
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ExerKeyWord")]
    public partial class ExerKeyWord : EntityObject
    {
        /// <summary>
        /// Creates a new ExerKeyWord with its key.
        /// </summary>
        public static ExerKeyWord CreateExerKeyWord(int exerKeyWordID)
        {
            // Sets the key alone; TeachExerID stays null until assigned.
            ExerKeyWord exerKeyWord = new ExerKeyWord();
            exerKeyWord.ExerKeyWordID = exerKeyWordID;
            return exerKeyWord;
        }

        /// <summary>
        /// Key of the keyword row; the setter notifies only when the value changes.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ExerKeyWordID
        {
            get { return _ExerKeyWordID; }
            set { if (_ExerKeyWordID != value) { ReportPropertyChanging("ExerKeyWordID"); _ExerKeyWordID = StructuralObject.SetValidValue(value); ReportPropertyChanged("ExerKeyWordID"); } }
        }
        private int _ExerKeyWordID;

        /// <summary>
        /// Id of the teacher exercise this row belongs to; nullable, and notified on every
        /// assignment.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> TeachExerID
        {
            get { return _TeachExerID; }
            // Reported to the tracker before and after each store.
            set { ReportPropertyChanging("TeachExerID"); _TeachExerID = StructuralObject.SetValidValue(value); ReportPropertyChanged("TeachExerID"); }
        }
        private Nullable<int> _TeachExerID;

        /// <summary>
        /// Owning TeachExer via FK_EXERKEYW_RELATIONS_TEACHEXE; not written by Xml or Soap
        /// serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EXERKEYW_RELATIONS_TEACHEXE", "TeachExer")]
        public TeachExer TeachExer
        {
            // Returns the TeachExer held for this end, read through the relationship manager each
            // time.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_EXERKEYW_RELATIONS_TEACHEXE", "TeachExer").Value; }
            // Setting Value ties the row to the given exercise; null unties it.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_EXERKEYW_RELATIONS_TEACHEXE", "TeachExer").Value = value; }
        }
        /// <summary>
        /// EntityReference of the same association, serialized by DataContract and hidden from
        /// property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TeachExer> TeachExerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeachExer>("WriteSysUnDBModel.FK_EXERKEYW_RELATIONS_TEACHEXE", "TeachExer"); }
            // As on the file entities, a null reference leaves the existing one in place.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TeachExer>("WriteSysUnDBModel.FK_EXERKEYW_RELATIONS_TEACHEXE", "TeachExer", value); } }
        }
    }
}
