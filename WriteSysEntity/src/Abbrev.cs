/*
 * Maps each Abbrev row of the WriteSysUnDBModel conceptual model onto a change-tracked Entity
 * Framework object with an integer key and two optional strings. Every setter wraps its store in
 * ReportPropertyChanging and ReportPropertyChanged so an attached ObjectContext records the edit.
 * StructuralObject.SetValidValue applies the nullability declared in each EdmScalarProperty
 * attribute.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="Abbrev")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Abbrev : EntityObject
    {
        /// <summary>
        /// Sets only the key, because it is the sole non-nullable property; both strings stay null
        /// until assigned.
        /// </summary>
        public static Abbrev CreateAbbrev(int abbrevID)
        {
            Abbrev abbrev = new Abbrev();
            abbrev.AbbrevID = abbrevID;
            return abbrev;
        }
        private int _AbbrevID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int AbbrevID
        {
            get
            {
                return this._AbbrevID;
            }
            set
            {
                // Skips same-value assignments, because reporting a change to a key property of a
                // tracked entity can throw, so re-setting the current key must stay silent.
                if (this._AbbrevID != value)
                {
                    this.ReportPropertyChanging("AbbrevID");
                    this._AbbrevID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("AbbrevID");
                }
            }
        }
        private string _AbbrevStr;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string AbbrevStr
        {
            get
            {
                return this._AbbrevStr;
            }
            set
            {
                this.ReportPropertyChanging("AbbrevStr");
                this._AbbrevStr = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AbbrevStr");
            }
        }
        private string _AbbrevStrip;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string AbbrevStrip
        {
            get
            {
                return this._AbbrevStrip;
            }
            set
            {
                this.ReportPropertyChanging("AbbrevStrip");
                this._AbbrevStrip = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AbbrevStrip");
            }
        }
    }
}
