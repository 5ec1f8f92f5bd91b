/*
 * Entity Framework object for a block row: an integer key, a required name, an optional visibility
 * string and optional role and user ids. Scalar edits reach the change tracker through the
 * EntityObject notification pair, and SetValidValue rejects a null name. The block relates to one
 * Role through FK_block_Role, exposed both as the entity and as its EntityReference. It also
 * relates to many kind rows through FK_kind_block, and all of these links are resolved by name
 * through the RelationshipManager.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="block")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class block : EntityObject
    {
        /// <summary>
        /// Inside this method the local variable named block shadows the type name, so
        /// block.block_id refers to the new instance; a null block_name throws from its setter.
        /// </summary>
        public static block Createblock(int block_id, string block_name)
        {
            block block = new block();
            block.block_id = block_id;
            block.block_name = block_name;
            return block;
        }
        private int _block_id;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int block_id
        {
            get
            {
                return this._block_id;
            }
            set
            {
                // An unchanged id is not reported, which avoids a key-change notification on a
                // tracked entity.
                if (this._block_id != value)
                {
                    this.ReportPropertyChanging("block_id");
                    this._block_id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("block_id");
                }
            }
        }
        private string _block_name;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string block_name
        {
            get
            {
                return this._block_name;
            }
            set
            {
                this.ReportPropertyChanging("block_name");
                // Passing false makes a null name raise a ConstraintException, matching
                // IsNullable=false on the attribute.
                this._block_name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("block_name");
            }
        }
        private string _block_Visible;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string block_Visible
        {
            get
            {
                return this._block_Visible;
            }
            set
            {
                this.ReportPropertyChanging("block_Visible");
                // block_Visible is held as free text; the class does not restrict which strings
                // are valid, and null is allowed.
                this._block_Visible = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("block_Visible");
            }
        }
        private Nullable<int> _RoleId;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> RoleId
        {
            get
            {
                return this._RoleId;
            }
            set
            {
                this.ReportPropertyChanging("RoleId");
                this._RoleId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RoleId");
            }
        }
        private Nullable<int> _SysUserId;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> SysUserId
        {
            get
            {
                return this._SysUserId;
            }
            set
            {
                this.ReportPropertyChanging("SysUserId");
                this._SysUserId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SysUserId");
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_block_Role", "Role")]
        public Role Role
        {
            get
            {
                // Resolves the single Role on FK_block_Role; the result is null if no role is
                // related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_block_Role", "Role").Value;
            }
            // Assigning null here removes the role link, whereas RoleReference ignores null
            // assignments.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_block_Role", "Role").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> RoleReference
        {
            get
            {
                // Gives access to the reference object, so the role can be loaded on demand or
                // identified by its EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_block_Role", "Role");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("WriteSysUnDBModel.FK_block_Role", "Role", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_kind_block", "kind")]
        public EntityCollection<kind> kind
        {
            get
            {
                // Returns the kind rows on the many side of FK_kind_block; the association and
                // role strings must match the model for the lookup to succeed.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<kind>("WriteSysUnDBModel.FK_kind_block", "kind");
            }
            set
            {
                // A null collection is ignored; a non-null one is bound to this block through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<kind>("WriteSysUnDBModel.FK_kind_block", "kind", value);
                }
            }
        }
    }
}
