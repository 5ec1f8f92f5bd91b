namespace WriteSys.WriteManager
{
    /// <summary>
    /// Plain menu entry with no checks; Name and ICOPath default to null.
    /// </summary>
    public class Menu
    {
        /// <summary>
        /// 菜单编号
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 菜单图标
        /// </summary>
        public string ICOPath { get; set; }
    }
}
