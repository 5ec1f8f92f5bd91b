using System.Windows.Forms;
using WriteSys.WriteTeacher.StudyResource;
using Z.Utilities;

namespace WriteSys.WriteTeacher.WriteStuExer
{  
    //注：c#中委托是事件的基础  
    public delegate void ChangeTextHandler();
    /// <summary>
    /// Same signature as ChangeTextHandler, yet a distinct type; neither delegate converts to the
    /// other.
    /// </summary>
    public delegate void ChangeTextHandler1();
}
