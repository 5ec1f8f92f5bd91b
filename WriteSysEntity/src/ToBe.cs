/*
 * Defines an Entity Framework entity mapped to the ToBe type of the WriteSysUnDBModel model, with
 * an integer key, two nullable strings and no links to other entities. Its setters report each
 * change to the owning EntityObject around the write and pass values through
 * StructuralObject.SetValidValue. CreateToBe returns a detached instance with only the key set.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WriteSysEntity.DB
{
    ///<summary>
    /// 没有元数据文档可用。
    ///</summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ToBe")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ToBe : EntityObject
    {
        #region 工厂方法
    
        ///<summary>
        /// 创建新 ToBe 对象。
        ///</summary>
        ///<param name="toBeId">ToBeId 属性的初始值。</param>
        public static ToBe CreateToBe(global::System.Int32 toBeId)
        {
            ToBe toBe = new ToBe();
            toBe.ToBeId = toBeId;
            return toBe;
        }

        #endregion
        #region 基元属性
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ToBeId
        {
            get
            {
                return _ToBeId;
            }
            set
            {
                // Only a differing key is written and reported; for example, CreateToBe(0) keeps
                // the default 0 with no notification.
                if (_ToBeId != value)
                {
                    ReportPropertyChanging("ToBeId");
                    _ToBeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ToBeId");
                }
            }
        }
        private global::System.Int32 _ToBeId;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ToBeContent
        {
            get
            {
                return _ToBeContent;
            }
            set
            {
                ReportPropertyChanging("ToBeContent");
                // The true flag accepts null, and every assignment is reported, even one that
                // repeats the current value.
                _ToBeContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ToBeContent");
            }
        }
        private global::System.String _ToBeContent;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ToBePlag
        {
            get
            {
                return _ToBePlag;
            }
            set
            {
                ReportPropertyChanging("ToBePlag");
                // This follows the same nullable rule as ToBeContent, with no check on the text it
                // holds.
                _ToBePlag = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ToBePlag");
            }
        }
        private global::System.String _ToBePlag;

        #endregion

    }
}
