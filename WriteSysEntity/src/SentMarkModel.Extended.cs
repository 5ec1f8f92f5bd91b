/*
 * Defines an Entity Framework entity class for the SentMarkModel type of the WriteSysUnDBModel
 * conceptual model. It holds an integer key and one nullable text column. Every setter wraps its
 * write in change notifications so the object's change tracking sees it, and the factory sets the
 * key through the setter.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SentMarkModel")]
    public class SentMarkModel : EntityObject
    {
        /// <summary>
        /// Creates a new SentMarkModel with the given key.
        /// </summary>
        public static SentMarkModel CreateSentMarkModel(int sentMarkModelId)
        {
            SentMarkModel sentMarkModel = new SentMarkModel();
            // On a fresh object the key is 0, so creating with 0 reports nothing, while creating
            // with 12 reports one change.
            sentMarkModel.SentMarkModelId = sentMarkModelId;
            return sentMarkModel;
        }
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int SentMarkModelId
        {
            get
            {
                return _SentMarkModelId;
            }
            set
            {
                // Assigning the current key value is skipped, so no key change is reported for a
                // no-op write.
                if (_SentMarkModelId != value)
                {
                    this.ReportPropertyChanging("SentMarkModelId");
                    _SentMarkModelId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SentMarkModelId");
                }
            }
        }
        private int _SentMarkModelId;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SentMarkContent
        {
            get
            {
                return _SentMarkContent;
            }
            set
            {
                // This setter has no equality check, so rewriting the same text still raises both
                // notifications.
                this.ReportPropertyChanging("SentMarkContent");
                // The true argument allows a null string, in line with IsNullable=true.
                _SentMarkContent = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SentMarkContent");
            }
        }
        private string _SentMarkContent;
    }
}
