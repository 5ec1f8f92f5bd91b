/*
 * Plain carrier; IsChecked defaults to false, so every type starts unselected until it is set.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// 扣分点类型，IsChecked 为界面上的选中状态
    /// </summary>
    public class UserCheckTypeEntity
    {
        public int UserCheckTypeId { get; set; }

        public string UserCheckTypeName { get; set; }

        public bool IsChecked { get; set; }
    }
}
