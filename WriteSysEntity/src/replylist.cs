/*
 * Maps one reply row for the entity model: scalar columns for the reply text, image string, time
 * and poster, plus two navigation links to the forum title and to the poster's role. Scalar
 * setters notify change tracking before and after each write. The navigation properties hold no
 * fields of their own. They read and write through the entity's RelationshipManager, which looks
 * each link up by relationship name and end role name.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A reply to a forum title (title_id), by the user SysUserId of the role RoleId.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="replylist")]
    public partial class replylist : EntityObject
    {
        /// <summary>
        /// Creates a new replylist with its key and required values.
        /// </summary>
        public static replylist Createreplylist(long reply_id, long title_id)
        {
            // Sets only the two non-nullable columns; content, image, time, RoleId and SysUserId
            // stay null until assigned.
            replylist replylistEntity = new replylist();
            replylistEntity.reply_id = reply_id;
            replylistEntity.title_id = title_id;
            return replylistEntity;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public long reply_id
        {
            get { return _reply_id; }
            // An unchanged key value skips notification, while title_id and the other setters
            // notify even when the value is the same.
            set { if (_reply_id != value) { ReportPropertyChanging("reply_id"); _reply_id = StructuralObject.SetValidValue(value); ReportPropertyChanged("reply_id"); } }
        }
        private long _reply_id;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public long title_id
        {
            get { return _title_id; }
            set { ReportPropertyChanging("title_id"); _title_id = StructuralObject.SetValidValue(value); ReportPropertyChanged("title_id"); }
        }
        private long _title_id;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string reply_content
        {
            get { return _reply_content; }
            // Passing true lets reply_content be null, matching its nullable column; reply_image
            // below does the same.
            set { ReportPropertyChanging("reply_content"); _reply_content = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("reply_content"); }
        }
        private string _reply_content;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string reply_image
        {
            get { return _reply_image; }
            set { ReportPropertyChanging("reply_image"); _reply_image = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("reply_image"); }
        }
        private string _reply_image;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> reply_time
        {
            // A null reply_time is kept as is; nothing here fills in the current time, so callers
            // that want a timestamp must set it.
            get { return _reply_time; }
            set { ReportPropertyChanging("reply_time"); _reply_time = StructuralObject.SetValidValue(value); ReportPropertyChanged("reply_time"); }
        }
        private Nullable<DateTime> _reply_time;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> RoleId
        {
            get { return _RoleId; }
            set { ReportPropertyChanging("RoleId"); _RoleId = StructuralObject.SetValidValue(value); ReportPropertyChanged("RoleId"); }
        }
        private Nullable<int> _RoleId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> SysUserId
        {
            get { return _SysUserId; }
            set { ReportPropertyChanging("SysUserId"); _SysUserId = StructuralObject.SetValidValue(value); ReportPropertyChanged("SysUserId"); }
        }
        private Nullable<int> _SysUserId;

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related Titlelist out of XML and SOAP serialization;
        /// the DataMember TitlelistReference below is what carries the link in data-contract
        /// serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_replylist_Titlelist", "Titlelist")]
        public Titlelist Titlelist
        {
            // Value returns the Titlelist on the other end of FK_replylist_Titlelist as the
            // relationship manager resolves it, and may be null; assigning it relinks the reply to
            // another title.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Titlelist>("WriteSysUnDBModel.FK_replylist_Titlelist", "Titlelist").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Titlelist>("WriteSysUnDBModel.FK_replylist_Titlelist", "Titlelist").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Titlelist> TitlelistReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Titlelist>("WriteSysUnDBModel.FK_replylist_Titlelist", "Titlelist"); }
            // A null assignment is ignored, so this setter cannot clear the reference. A non-null
            // one is installed with InitializeRelatedReference, which is how a deserialized reply
            // gets its reference object back.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Titlelist>("WriteSysUnDBModel.FK_replylist_Titlelist", "Titlelist", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_replylist_Role", "Role")]
        public Role Role
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_replylist_Role", "Role").Value; }
            // Works like Titlelist but through FK_replylist_Role; this link is separate from
            // SysUserId, which has no navigation property here.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_replylist_Role", "Role").Value = value; }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> RoleReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_replylist_Role", "Role"); }
            // Same null guard as TitlelistReference: assigning null leaves the existing Role
            // reference in place.
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("WriteSysUnDBModel.FK_replylist_Role", "Role", value); } }
        }
    }
}
