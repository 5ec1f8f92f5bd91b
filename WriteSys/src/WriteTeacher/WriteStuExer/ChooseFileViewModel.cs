using System.Windows.Forms;

namespace WriteSys.WriteTeacher.WriteStuExer
{  
    //注：c#中委托是事件的基础  
    /// <summary>
    /// Same signature as ChangeTextHandler, yet a distinct type; neither delegate converts to the
    /// other.
    /// </summary>
    public delegate void ChangeTextHandler1();
}
