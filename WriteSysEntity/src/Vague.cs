/*
 * Maps the Vague entity of WriteSysUnDBModel onto an Entity Framework EntityObject with an integer
 * key, id, and one nullable text column, vagueContent. Both setters follow the same order of
 * changing report, validation and assignment, then changed report, with partial hooks around them,
 * so the object context can track edits.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
	[EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Vague")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class Vague : EntityObject
	{
		#region Factory Method
		/// <summary>
		/// Create a new Vague object.
		/// </summary>
		/// <param name="id">Initial value of the id property.</param>
		public static Vague CreateVague(global::System.Int32 id)
		{
			Vague vague = new Vague();
			// Only the key is set; vagueContent stays null until it is assigned.
			vague.id = id;
			return vague;
		}

		#endregion
		#region Primitive Properties
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 id
		{
			get
			{
				return _id;
			}
			set
			{
				// Assigning the id the entity already holds raises no change reports.
				if (_id != value)
				{
					OnidChanging(value);
					ReportPropertyChanging("id");
					_id = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("id");
					OnidChanged();
				}
			}
		}
		private global::System.Int32 _id;
		partial void OnidChanging(global::System.Int32 value);
		partial void OnidChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String vagueContent
		{
			get
			{
				return _vagueContent;
			}
			set
			{
				// There is no equality check here, so assigning the same text again still reports
				// a change; the true passed to SetValidValue lets null through.
				OnvagueContentChanging(value);
				ReportPropertyChanging("vagueContent");
				_vagueContent = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("vagueContent");
				OnvagueContentChanged();
			}
		}
		private global::System.String _vagueContent;
		partial void OnvagueContentChanging(global::System.String value);
		partial void OnvagueContentChanged();
		#endregion
	}
}
