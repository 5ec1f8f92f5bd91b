#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable, global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="FileType")]
    public partial class FileType : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new FileType object.
        /// </summary>
        /// <param name="fileTypeId">Initial value of the FileTypeId property.</param>
        /// <param name="fileTypeName">Initial value of the FileTypeName property.</param>
        public static FileType CreateFileType(global::System.Int32 fileTypeId, global::System.String fileTypeName)
        {
            // Builds a detached entity and sets only the two members the model marks non-nullable;
            // every other scalar stays at its default.
            FileType fileType = new FileType();
            // The new object's key field already holds 0, so CreateFileType(0, ...) is stopped by
            // the setter's equality guard and raises no events, while CreateFileType(7, ...)
            // passes the guard and reports a change from 0 to 7.
            fileType.FileTypeId = fileTypeId;
            // A null name throws here because the FileTypeName setter validates with nulls
            // disallowed, so CreateFileType(1, null) never returns an object.
            fileType.FileTypeName = fileTypeName;
            return fileType;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 FileTypeId
        {
            get
            {
                return _FileTypeId;
            }
            set
            {
                // Only a different value enters the notification path; writing the current key
                // again touches nothing and reports nothing to the change tracker.
                if (_FileTypeId != value)
                {
                    // Receives the incoming value before anything changes, so an implementation in
                    // another part of this partial class can inspect it or throw to stop the
                    // write; with no implementation the call is dropped under the language rules
                    // for partial methods.
                    OnFileTypeIdChanging(value);
                    // Must precede the field write so the tracker can record the old value; the
                    // string must match the property name exactly.
                    ReportPropertyChanging("FileTypeId");
                    // For an Int32 this validation passes the value through unchanged.
                    _FileTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Closes the pair opened by the changing report; for an attached entity,
                    // reporting a change without the matching changing call makes the tracker
                    // throw.
                    ReportPropertyChanged("FileTypeId");
                    OnFileTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _FileTypeId;
        partial void OnFileTypeIdChanging(global::System.Int32 value);
        partial void OnFileTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FileTypeName
        {
            get
            {
                return _FileTypeName;
            }
            set
            {
                // Unlike the key setter there is no equality guard, so assigning the same name
                // again still raises both reports and both hooks.
                OnFileTypeNameChanging(value);
                ReportPropertyChanging("FileTypeName");
                // The false argument marks the value non-nullable: null throws a
                // ConstraintException here, after the changing report has gone out but before the
                // field changes.
                _FileTypeName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FileTypeName");
                OnFileTypeNameChanged();
            }
        }
        private global::System.String _FileTypeName;
        partial void OnFileTypeNameChanging(global::System.String value);
        partial void OnFileTypeNameChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_COURSEWA_RELATIONS_FILETYPE", "CourseWare")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::WriteSysEntity.DB.CourseWare> CourseWare
        {
            get
            {
                // Returns the live collection held by the relationship manager for
                // FK_COURSEWA_RELATIONS_FILETYPE under the CourseWare role; the qualified string
                // must equal the attribute's namespace, a dot and the relationship name, or the
                // lookup does not resolve.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::WriteSysEntity.DB.CourseWare>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_FILETYPE", "CourseWare");
            }
            set
            {
                // A null assignment is silently ignored, so this setter cannot clear the
                // collection; a non-null one is registered under the same relationship and role
                // strings as the getter uses.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::WriteSysEntity.DB.CourseWare>("WriteSysUnDBModel.FK_COURSEWA_RELATIONS_FILETYPE", "CourseWare", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_EXERFILE_RELATIONS_FILETYPE", "ExerFile")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::WriteSysEntity.DB.ExerFile> ExerFile
        {
            get
            {
                // Same get and null-ignoring set as CourseWare, through
                // FK_EXERFILE_RELATIONS_FILETYPE; the strings here and in the setter must stay
                // identical.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::WriteSysEntity.DB.ExerFile>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_FILETYPE", "ExerFile");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::WriteSysEntity.DB.ExerFile>("WriteSysUnDBModel.FK_EXERFILE_RELATIONS_FILETYPE", "ExerFile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_REFDOC_RELATIONS_FILETYPE", "RefDoc")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::WriteSysEntity.DB.RefDoc> RefDoc
        {
            get
            {
                // RefDoc collection through FK_REFDOC_RELATIONS_FILETYPE, with the same rules as
                // the other collections.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::WriteSysEntity.DB.RefDoc>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_FILETYPE", "RefDoc");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::WriteSysEntity.DB.RefDoc>("WriteSysUnDBModel.FK_REFDOC_RELATIONS_FILETYPE", "RefDoc", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuExerFile_FileType", "StuExerFile")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::WriteSysEntity.DB.StuExerFile> StuExerFile
        {
            get
            {
                // None of the four collections carries a DataMember attribute, so data-contract
                // serialization of a FileType leaves them out, and XmlIgnore and SoapIgnore keep
                // them out of XML and SOAP serialization as well.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::WriteSysEntity.DB.StuExerFile>("WriteSysUnDBModel.FK_StuExerFile_FileType", "StuExerFile");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::WriteSysEntity.DB.StuExerFile>("WriteSysUnDBModel.FK_StuExerFile_FileType", "StuExerFile", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
