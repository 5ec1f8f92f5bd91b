/*
 * ChineseStyleEn is an Entity Framework entity for the ChineseStyleEn type of WriteSysUnDBModel,
 * with an integer key, three nullable strings and no navigation properties. Every setter routes
 * its write through ReportPropertyChanging and ReportPropertyChanged, so the owning ObjectContext
 * can track edits and persist them on save.
 */
namespace WriteSysEntity.DB {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ChineseStyleEn")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ChineseStyleEn : EntityObject {
        /// <summary>
        /// Create a new ChineseStyleEn object.
        /// </summary>
        /// <param name="chineseStyleEnId">Initial value of the ChineseStyleEnId property.</param>
        public static ChineseStyleEn CreateChineseStyleEn(global::System.Int32 chineseStyleEnId) {
            // The factory sets only the key. ChEnglish, EnEnglish and Mem start as null, which the
            // model allows because all three are marked nullable.
            ChineseStyleEn chineseStyleEn = new ChineseStyleEn();
            chineseStyleEn.ChineseStyleEnId = chineseStyleEnId;
            return chineseStyleEn;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ChineseStyleEnId {
            get {
                return _ChineseStyleEnId;
            }
            set {
                // The equality check comes before any report because reporting a key change on a
                // tracked entity makes Entity Framework throw. Reassigning the current id is
                // therefore a no-op, while assigning a new one on an unchanged or modified entity
                // fails inside ReportPropertyChanging.
                if (_ChineseStyleEnId != value) {
                    ReportPropertyChanging("ChineseStyleEnId");
                    // For an int, SetValidValue returns its argument as given.
                    _ChineseStyleEnId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ChineseStyleEnId");
                }
            }
        }
        private global::System.Int32 _ChineseStyleEnId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ChEnglish {
            get {
                return _ChEnglish;
            }
            set {
                ReportPropertyChanging("ChEnglish");
                // The true argument accepts null, so SetValidValue passes it through instead of
                // throwing a ConstraintException.
                _ChEnglish = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ChEnglish");
            }
        }
        private global::System.String _ChEnglish;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EnEnglish {
            get {
                return _EnEnglish;
            }
            set {
                ReportPropertyChanging("EnEnglish");
                // Non-key setters report unconditionally, so assigning the same text again still
                // raises both notifications.
                _EnEnglish = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EnEnglish");
            }
        }
        private global::System.String _EnEnglish;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Mem {
            get {
                return _Mem;
            }
            set {
                ReportPropertyChanging("Mem");
                // Uses the same nullable string handling as ChEnglish and EnEnglish.
                _Mem = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mem");
            }
        }
        private global::System.String _Mem;
    }
}
