/*
 * An Entity Framework entity that links an optional SelfExer to an optional Category, keyed by
 * SelfExerCategoryId. Scalar setters wrap each write in ReportPropertyChanging and
 * ReportPropertyChanged so the object context's change tracker sees the old and new values. The
 * SelfExer and Category navigation properties hold no fields of their own; each call asks the
 * RelationshipManager for the reference named by association and role.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
	#region Entities
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SelfExerCategory")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class SelfExerCategory : EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new SelfExerCategory object.
		/// </summary>
		/// <param name="selfExerCategoryId">Initial value of the SelfExerCategoryId property.</param>
		public static SelfExerCategory CreateSelfExerCategory(global::System.Int32 selfExerCategoryId)
		{
			// Only the key is set here; SelfExerId and CategoryId stay null and no related
			// entities are attached until they are assigned.
			SelfExerCategory selfExerCategory = new SelfExerCategory();
			selfExerCategory.SelfExerCategoryId = selfExerCategoryId;
			return selfExerCategory;
		}
		#endregion

		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 SelfExerCategoryId
		{
			get
			{
				return _SelfExerCategoryId;
			}
			set
			{
				// Assigning the current key value returns without raising any notification, so the
				// change tracker records nothing for it.
				if (_SelfExerCategoryId != value)
				{
					// The Changing call must come before the write so the tracker can capture the
					// original value before it is overwritten.
					ReportPropertyChanging("SelfExerCategoryId");
					_SelfExerCategoryId = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("SelfExerCategoryId");
				}
			}
		}
		private global::System.Int32 _SelfExerCategoryId;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> SelfExerId
		{
			get
			{
				return _SelfExerId;
			}
			set
			{
				// Unlike the key setter, this one has no equality check, so assigning the same
				// value still raises both notifications.
				ReportPropertyChanging("SelfExerId");
				_SelfExerId = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("SelfExerId");
			}
		}
		/// <summary>
		/// Nullable backing field, matching IsNullable=true, so a row can exist with no SelfExer
		/// id.
		/// </summary>
		private Nullable<global::System.Int32> _SelfExerId;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> CategoryId
		{
			get
			{
				return _CategoryId;
			}
			set
			{
				ReportPropertyChanging("CategoryId");
				_CategoryId = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("CategoryId");
			}
		}
		/// <summary>
		/// Nullable like _SelfExerId; null means no category id is stored.
		/// </summary>
		private Nullable<global::System.Int32> _CategoryId;

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerCategory_Category", "Category")]
		public WriteSysEntity.DB.Category Category
		{
			get
			{
				// Looks up the reference by association name and role on every call; Value is null
				// when no Category is related.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_SelfExerCategory_Category", "Category").Value;
			}
			// Writing Value replaces the current relationship, and assigning null removes it.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_SelfExerCategory_Category", "Category").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<WriteSysEntity.DB.Category> CategoryReference
		{
			get
			{
				// Returns the EntityReference itself, which callers can use to inspect or load the
				// relationship rather than only its target.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_SelfExerCategory_Category", "Category");
			}
			set
			{
				// A null reference is ignored, so this setter can never clear the relationship;
				// InitializeRelatedReference attaches the given reference under this association
				// and role.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_SelfExerCategory_Category", "Category", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_SelfExerCategory_SelfExer", "SelfExer")]
		public WriteSysEntity.DB.SelfExer SelfExer
		{
			get
			{
				// Same lookup as Category but on the SelfExer association; null when nothing is
				// related.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.SelfExer>("WriteSysUnDBModel.FK_SelfExerCategory_SelfExer", "SelfExer").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.SelfExer>("WriteSysUnDBModel.FK_SelfExerCategory_SelfExer", "SelfExer").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<WriteSysEntity.DB.SelfExer> SelfExerReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.SelfExer>("WriteSysUnDBModel.FK_SelfExerCategory_SelfExer", "SelfExer");
			}
			set
			{
				// As with CategoryReference, a null value leaves the existing reference in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.SelfExer>("WriteSysUnDBModel.FK_SelfExerCategory_SelfExer", "SelfExer", value);
				}
			}
		}

		#endregion

	}

	#endregion

}
