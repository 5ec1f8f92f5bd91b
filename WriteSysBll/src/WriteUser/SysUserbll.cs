/*
 * An internal class with no members, visible only inside its assembly.
 */
namespace WriteSysBll.WriteUser
{
    class SysUserBll
    {
    }
}
