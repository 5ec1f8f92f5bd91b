/*
 * Maps the diagram table of the database into the entity model so diagram rows can be read and
 * saved like the other entities. Three columns are required and set by Createsysdiagrams; version
 * and definition are optional. Each setter reports a real change to the tracking context around
 * the write.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// The database diagram table SQL Server keeps in every database that has diagrams.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="sysdiagrams")]
    public partial class sysdiagrams : EntityObject
    {
        /// <summary>
        /// Creates a new sysdiagrams with its key and required values.
        /// </summary>
        public static sysdiagrams Createsysdiagrams(int diagram_id, string name, int principal_id)
        {
            sysdiagrams sysdiagramsEntity = new sysdiagrams();
            sysdiagramsEntity.diagram_id = diagram_id;
            // name is the only required reference-type value; passing null here fails inside the
            // name setter rather than at save time.
            sysdiagramsEntity.name = name;
            sysdiagramsEntity.principal_id = principal_id;
            return sysdiagramsEntity;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int diagram_id
        {
            get { return _diagram_id; }
            // As with the other entities, only a changed diagram_id raises key-change
            // notifications.
            set { if (_diagram_id != value) { ReportPropertyChanging("diagram_id"); _diagram_id = StructuralObject.SetValidValue(value); ReportPropertyChanged("diagram_id"); } }
        }
        private int _diagram_id;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string name
        {
            get { return _name; }
            // false marks the string as non-nullable, so a null makes SetValidValue throw a
            // ConstraintException. By then ReportPropertyChanging has run, but the field keeps its
            // old value and ReportPropertyChanged is skipped.
            set { ReportPropertyChanging("name"); _name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("name"); }
        }
        private string _name;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int principal_id
        {
            get { return _principal_id; }
            set { ReportPropertyChanging("principal_id"); _principal_id = StructuralObject.SetValidValue(value); ReportPropertyChanged("principal_id"); }
        }
        private int _principal_id;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> version
        {
            get { return _version; }
            set { ReportPropertyChanging("version"); _version = StructuralObject.SetValidValue(value); ReportPropertyChanged("version"); }
        }
        private Nullable<int> _version;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public byte[] definition
        {
            get { return _definition; }
            // true lets the array be null, as the nullable column allows; the setter does not
            // check its length.
            set { ReportPropertyChanging("definition"); _definition = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("definition"); }
        }
        private byte[] _definition;
    }
}
