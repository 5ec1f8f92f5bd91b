/*
 * Entity Framework object for the Abst entity: an integer key named id and an optional text column
 * abstContent, both change-tracked through the EntityObject notification calls.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="Abst")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Abst : EntityObject
    {
        /// <summary>
        /// Produces a detached instance with only the required key set; abstContent starts as null.
        /// </summary>
        public static Abst CreateAbst(int id)
        {
            Abst abst = new Abst();
            abst.id = id;
            return abst;
        }
        private int _id;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                if (this._id != value)
                {
                    this.ReportPropertyChanging("id");
                    this._id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }
        private string _abstContent;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string abstContent
        {
            get
            {
                return this._abstContent;
            }
            set
            {
                // Unlike the key setter, this reports on every assignment, even one that repeats
                // the current text, and SetValidValue with true accepts null.
                this.ReportPropertyChanging("abstContent");
                this._abstContent = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("abstContent");
            }
        }
    }
}
