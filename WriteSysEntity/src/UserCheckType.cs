/*
 * Maps the UserCheckType entity of WriteSysUnDBModel onto an Entity Framework EntityObject with an
 * integer key, two nullable text columns and two one-to-many navigation collections. Each scalar
 * setter runs a fixed sequence: a partial hook, a changing report, validation and assignment, a
 * changed report, then a second partial hook, so the object context can track every edit. The
 * navigation properties hold no fields of their own; they read and set collections through the
 * entity's RelationshipManager, using the named foreign-key relationships.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
	[EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="UserCheckType")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class UserCheckType : EntityObject
	{
		#region Factory Method
		/// <summary>
		/// Create a new UserCheckType object.
		/// </summary>
		/// <param name="userCheckTypeId">Initial value of the UserCheckTypeId property.</param>
		public static UserCheckType CreateUserCheckType(global::System.Int32 userCheckTypeId)
		{
			UserCheckType userCheckType = new UserCheckType();
			// Only the key is set here; UserCheckTypeName and UserCheckTypeContent stay null,
			// which their IsNullable=true mappings allow.
			userCheckType.UserCheckTypeId = userCheckTypeId;
			return userCheckType;
		}

		#endregion
		#region Primitive Properties
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 UserCheckTypeId
		{
			get
			{
				return _UserCheckTypeId;
			}
			set
			{
				// Skipping equal values keeps a repeated key from raising change reports, so
				// assigning 5 when the key is already 5 leaves the entity's tracked state as it
				// was.
				if (_UserCheckTypeId != value)
				{
					OnUserCheckTypeIdChanging(value);
					// The changing and changed reports must bracket the assignment so the tracker
					// sees the property before and after the value is replaced.
					ReportPropertyChanging("UserCheckTypeId");
					_UserCheckTypeId = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("UserCheckTypeId");
					OnUserCheckTypeIdChanged();
				}
			}
		}
		private global::System.Int32 _UserCheckTypeId;
		/// <summary>
		/// If no other part of the class implements these hooks, the calls to them do nothing.
		/// </summary>
		partial void OnUserCheckTypeIdChanging(global::System.Int32 value);
		partial void OnUserCheckTypeIdChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String UserCheckTypeName
		{
			get
			{
				return _UserCheckTypeName;
			}
			set
			{
				// Unlike the key setter, this one has no equality check, so assigning the current
				// name again still reports a change.
				OnUserCheckTypeNameChanging(value);
				ReportPropertyChanging("UserCheckTypeName");
				// The true argument lets null through, matching the nullable mapping of this
				// column.
				_UserCheckTypeName = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("UserCheckTypeName");
				OnUserCheckTypeNameChanged();
			}
		}
		private global::System.String _UserCheckTypeName;
		partial void OnUserCheckTypeNameChanging(global::System.String value);
		partial void OnUserCheckTypeNameChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String UserCheckTypeContent
		{
			get
			{
				return _UserCheckTypeContent;
			}
			set
			{
				OnUserCheckTypeContentChanging(value);
				ReportPropertyChanging("UserCheckTypeContent");
				_UserCheckTypeContent = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("UserCheckTypeContent");
				OnUserCheckTypeContentChanged();
			}
		}
		private global::System.String _UserCheckTypeContent;
		partial void OnUserCheckTypeContentChanging(global::System.String value);
		partial void OnUserCheckTypeContentChanged();
		#endregion
		#region 导航属性
		/// <summary>
		/// 用户审核记录
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnore()]
		[EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SentMarkUserCheck_UserCheckType", "SentMarkUserCheck")]
		public EntityCollection<SentMarkUserCheck> SentMarkUserCheck
		{
			get
			{
				// The collection is owned by the relationship manager, and the relationship and
				// role names passed here must match the EdmRelationshipNavigationPropertyAttribute
				// above.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SentMarkUserCheck>("WriteSysUnDBModel.FK_SentMarkUserCheck_UserCheckType", "SentMarkUserCheck");
			}
			set
			{
				// A null value is ignored, so the existing collection stays in place rather than
				// being cleared.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SentMarkUserCheck>("WriteSysUnDBModel.FK_SentMarkUserCheck_UserCheckType", "SentMarkUserCheck", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnore()]
		[EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SentMarkUserCheckHistory_UserCheckType", "SentMarkUserCheckHistory")]
		public EntityCollection<SentMarkUserCheckHistory> SentMarkUserCheckHistory
		{
			get
			{
				// Same pattern as SentMarkUserCheck, but over the
				// FK_SentMarkUserCheckHistory_UserCheckType relationship.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SentMarkUserCheckHistory>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_UserCheckType", "SentMarkUserCheckHistory");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SentMarkUserCheckHistory>("WriteSysUnDBModel.FK_SentMarkUserCheckHistory_UserCheckType", "SentMarkUserCheckHistory", value);
				}
			}
		}
		#endregion
	}
}
