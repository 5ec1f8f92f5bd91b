/*
 * SpeDictLib holds one Entity Framework entity row with an int key and one nullable string, both
 * written through change-reporting setters. CreateSpeDictLib fills only the key, so SourceDict
 * starts as null.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A word of the special dictionary: words the scoring treats apart (SourceDict is the word).
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SpeDictLib")]
    public partial class SpeDictLib : EntityObject
    {
        /// <summary>
        /// Creates a new SpeDictLib with its key.
        /// </summary>
        public static SpeDictLib CreateSpeDictLib(int speDictLibId)
        {
            SpeDictLib speDictLib = new SpeDictLib();
            speDictLib.SpeDictLibId = speDictLibId;
            return speDictLib;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int SpeDictLibId
        {
            get { return _SpeDictLibId; }
            // Assigning the current key again is a no-op with no events; a new value is reported
            // as changing before the store and changed after it.
            set { if (_SpeDictLibId != value) { ReportPropertyChanging("SpeDictLibId"); _SpeDictLibId = StructuralObject.SetValidValue(value); ReportPropertyChanged("SpeDictLibId"); } }
        }
        private int _SpeDictLibId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SourceDict
        {
            get { return _SourceDict; }
            // There is no equality guard here, so assigning the same string still reports a
            // change. Null passes because SetValidValue is told the column is nullable.
            set { ReportPropertyChanging("SourceDict"); _SourceDict = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("SourceDict"); }
        }
        private string _SourceDict;
    }
}
