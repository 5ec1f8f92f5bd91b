/*
 * Plain data holder for one step of a shortest-distance table, with a back-pointer to the previous
 * step.
 */
namespace WriteSys
{
    public class MatchRecord
    {
        public int PreviousHop_i { get; set; }//表示上一个变更位置的横向坐标
        public int PreviousHop_j { get; set; }//表示上一个变更位置的纵向坐标
        public int Distance { get; set; } //最短距离
        public int wordIsSame { get; set; } //上一步是删除，还是增加，还是改变（0表示改变，1表示相同）
    }
}
