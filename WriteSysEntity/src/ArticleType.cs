/*
 * Represents an article type row with an integer key, a required name, and five one-to-many
 * navigation collections reaching Essay, ExamQuestion, TeachExer, WriteFormat and WriteModel rows.
 * Scalar setters notify the EntityObject change tracker around each store. Every collection is
 * fetched from the entity's RelationshipManager by association name and target role rather than
 * held in a field. XmlIgnore and SoapIgnore keep these collections out of XML and SOAP output, and
 * IsReference on the data contract lets DataContractSerializer preserve shared object references.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="ArticleType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ArticleType : EntityObject
    {
        /// <summary>
        /// Both required values go through their property setters, so CreateArticleType(3, null)
        /// throws from SetValidValue because ArticleTypeName is declared non-nullable.
        /// </summary>
        public static ArticleType CreateArticleType(int articleTypeID, string articleTypeName)
        {
            ArticleType articleType = new ArticleType();
            articleType.ArticleTypeID = articleTypeID;
            articleType.ArticleTypeName = articleTypeName;
            return articleType;
        }
        private int _ArticleTypeID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ArticleTypeID
        {
            get
            {
                return this._ArticleTypeID;
            }
            set
            {
                // Only a real change reaches the tracker, so re-assigning the same key to a
                // tracked entity never triggers a key-modification report.
                if (this._ArticleTypeID != value)
                {
                    this.ReportPropertyChanging("ArticleTypeID");
                    this._ArticleTypeID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ArticleTypeID");
                }
            }
        }
        private string _ArticleTypeName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string ArticleTypeName
        {
            get
            {
                return this._ArticleTypeName;
            }
            set
            {
                this.ReportPropertyChanging("ArticleTypeName");
                // Passing false makes SetValidValue reject null with a ConstraintException,
                // matching IsNullable=false on the attribute; an empty string still passes.
                this._ArticleTypeName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ArticleTypeName");
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_ESSAY_RELATIONS_ARTICLET", "Essay")]
        public EntityCollection<Essay> Essay
        {
            get
            {
                // The relationship and role strings must match the FK_ESSAY_RELATIONS_ARTICLET
                // association in the model, because the RelationshipManager looks them up by name
                // at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Essay>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_ARTICLET", "Essay");
            }
            set
            {
                // A null assignment leaves the existing collection untouched; a non-null one is
                // handed to InitializeRelatedCollection, which binds an unattached collection,
                // such as one rebuilt by deserialization, to this entity and role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Essay>("WriteSysUnDBModel.FK_ESSAY_RELATIONS_ARTICLET", "Essay", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_EXAMQUES_RELATIONS_ARTICLET", "ExamQuestion")]
        public EntityCollection<ExamQuestion> ExamQuestion
        {
            get
            {
                // ExamQuestion rows hang off the FK_EXAMQUES_RELATIONS_ARTICLET association, and
                // the collection holds only the related entities the owning context has loaded or
                // attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExamQuestion>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_ARTICLET", "ExamQuestion");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExamQuestion>("WriteSysUnDBModel.FK_EXAMQUES_RELATIONS_ARTICLET", "ExamQuestion", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_TEACHEXE_RELATIONS_ARTICLET", "TeachExer")]
        public EntityCollection<TeachExer> TeachExer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TeachExer>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_ARTICLET", "TeachExer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TeachExer>("WriteSysUnDBModel.FK_TEACHEXE_RELATIONS_ARTICLET", "TeachExer", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_WRITEFOR_RELATIONS_ARTICLET", "WriteFormat")]
        public EntityCollection<WriteFormat> WriteFormat
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WriteFormat>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_ARTICLET", "WriteFormat");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WriteFormat>("WriteSysUnDBModel.FK_WRITEFOR_RELATIONS_ARTICLET", "WriteFormat", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_WRITEMOD_RELATIONS_ARTICLET", "WriteModel")]
        public EntityCollection<WriteModel> WriteModel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WriteModel>("WriteSysUnDBModel.FK_WRITEMOD_RELATIONS_ARTICLET", "WriteModel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WriteModel>("WriteSysUnDBModel.FK_WRITEMOD_RELATIONS_ARTICLET", "WriteModel", value);
                }
            }
        }
    }
}
