/*
 * Defines an Entity Framework entity class that maps to the SentLibType type of the
 * WriteSysUnDBModel conceptual model. It has an integer key and two nullable columns. Each setter
 * brackets its field write with ReportPropertyChanging and ReportPropertyChanged so the entity's
 * change tracking records the edit. The static factory assigns the key through that same setter.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SentLibType")]
    public class SentLibType : EntityObject
    {
        /// <summary>
        /// Creates a new SentLibType with the given key.
        /// </summary>
        public static SentLibType CreateSentLibType(int lIbraryTypeId)
        {
            // A new instance's key field starts at 0, so CreateSentLibType(0) triggers no change
            // reports, while CreateSentLibType(4) reports one change from 0 to 4.
            SentLibType sentLibType = new SentLibType();
            sentLibType.LIbraryTypeId = lIbraryTypeId;
            return sentLibType;
        }
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int LIbraryTypeId
        {
            get
            {
                return _LIbraryTypeId;
            }
            set
            {
                // The key reports only real changes: with the key at 4, assigning 4 raises
                // nothing, and assigning 9 raises the changing/changed pair around the write.
                if (_LIbraryTypeId != value)
                {
                    this.ReportPropertyChanging("LIbraryTypeId");
                    _LIbraryTypeId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LIbraryTypeId");
                }
            }
        }
        private int _LIbraryTypeId;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> SentLibId
        {
            get
            {
                return _SentLibId;
            }
            set
            {
                // Unlike the key setter, this one reports a change even when the new value equals
                // the stored one.
                this.ReportPropertyChanging("SentLibId");
                _SentLibId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SentLibId");
            }
        }
        private Nullable<int> _SentLibId;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string TypeId
        {
            get
            {
                return _TypeId;
            }
            set
            {
                this.ReportPropertyChanging("TypeId");
                // Passing true lets SetValidValue accept null, which matches IsNullable=true on
                // the attribute.
                _TypeId = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TypeId");
            }
        }
        private string _TypeId;
    }
}
