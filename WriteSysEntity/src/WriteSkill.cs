/*
 * Defines an Entity Framework entity with an integer key and two required strings, a title and a
 * content text. The factory sets all three values through the property setters. Each setter runs a
 * partial Changing hook, reports the change to the context's tracker, stores the checked value and
 * then runs the Changed hook.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "WriteSysUnDBModel", Name = "WriteSkill")]
    public partial class WriteSkill : EntityObject
    {
        #region 工厂方法

        /// <summary>
        /// 创建一个新的WriteSkill对象。
        /// </summary>
        /// <param name="writeSkillID">WriteSkillID 属性的初始值。</param>
        /// <param name="writeSkillTitle">WriteSkillTitle 属性的初始值。</param>
        /// <param name="writeSkillContent">WriteSkillContent 属性的初始值。</param>
        public static WriteSkill CreateWriteSkill(global::System.Int32 writeSkillID, global::System.String writeSkillTitle, global::System.String writeSkillContent)
        {
            // Sets all three scalars the class declares; a null title or content throws a
            // ConstraintException from its setter before the object is returned.
            WriteSkill writeSkill = new WriteSkill();
            writeSkill.WriteSkillID = writeSkillID;
            writeSkill.WriteSkillTitle = writeSkillTitle;
            writeSkill.WriteSkillContent = writeSkillContent;
            return writeSkill;
        }
        #endregion
        #region 简单属性

        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 WriteSkillID
        {
            get
            {
                return _WriteSkillID;
            }
            set
            {
                // An unchanged key skips the notifications, while the two text setters below
                // report every assignment, even of an equal value.
                if (_WriteSkillID != value)
                {
                    OnWriteSkillIDChanging(value);
                    ReportPropertyChanging("WriteSkillID");
                    _WriteSkillID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WriteSkillID");
                    OnWriteSkillIDChanged();
                }
            }
        }
        private global::System.Int32 _WriteSkillID;
        partial void OnWriteSkillIDChanging(global::System.Int32 value);
        partial void OnWriteSkillIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String WriteSkillTitle
        {
            get
            {
                return _WriteSkillTitle;
            }
            set
            {
                OnWriteSkillTitleChanging(value);
                ReportPropertyChanging("WriteSkillTitle");
                // Passing false makes SetValidValue reject null with a ConstraintException; length
                // and content are not checked here.
                _WriteSkillTitle = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WriteSkillTitle");
                OnWriteSkillTitleChanged();
            }
        }
        private global::System.String _WriteSkillTitle;
        partial void OnWriteSkillTitleChanging(global::System.String value);
        partial void OnWriteSkillTitleChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String WriteSkillContent
        {
            get
            {
                return _WriteSkillContent;
            }
            set
            {
                OnWriteSkillContentChanging(value);
                ReportPropertyChanging("WriteSkillContent");
                // Follows the same rule as the title: the content is required, so null is refused
                // at assignment rather than when changes are saved.
                _WriteSkillContent = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WriteSkillContent");
                OnWriteSkillContentChanged();
            }
        }
        private global::System.String _WriteSkillContent;
        partial void OnWriteSkillContentChanging(global::System.String value);
        partial void OnWriteSkillContentChanged();

        #endregion


    }
}
