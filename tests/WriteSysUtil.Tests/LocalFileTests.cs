/*
 * Checks the local-file helpers: the error log that is written only when debugging is on, the
 * paths kept per id by ReadXml, and the path built for an upload name. The constructor moves the
 * process into a new temporary directory, and Dispose moves back and deletes it, so each test
 * starts with no settings files.
 */
using System;
using System.IO;
using System.Linq;
using WriteSysUtil;
using WriteSysUtil.FileOperation;
using Xunit;

// ReadUserData and ReadXml keep their files relative to the current directory, so each test runs in a fresh one.
public class LocalFileTests : IDisposable
{
    readonly string oldDir = Directory.GetCurrentDirectory();
    readonly string dir = Path.Combine(Path.GetTempPath(), "wsu-" + Guid.NewGuid().ToString("N"));

    public LocalFileTests()
    {
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(oldDir);
        Directory.Delete(dir, true);
    }

    [Fact]
    public void ErrorLogIsWrittenOnlyWhenIfDebugIsOn()
    {
        string logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
        // The log is kept under the base directory, not the temporary one, so any earlier log is
        // removed first; otherwise Single could find old files.
        if (Directory.Exists(logDir)) Directory.Delete(logDir, true);
        "off".PrintLog("M", "C");
        Assert.False(Directory.Exists(logDir));
        // Setting IfDebug to " True " turns the log on.
        ReadUserData.SetXmlElementValue("localUser", WriteEnum.IfDebug, " True ");
        "boom".PrintLog("InsertQuestion", "QuestionDao");
        string log = File.ReadAllText(Directory.GetFiles(logDir, "WriteError*.log").Single());
        Assert.Contains("---QuestionDao---InsertQuestion---boom---", log);
        Directory.Delete(logDir, true);
    }

    [Fact]
    public void LocalCoursePathsAreKeptPerId()
    {
        // An id that was never set reads as an empty string.
        Assert.Equal("", ReadXml.GetXmlElementValue("localStu", "7"));
        Assert.True(ReadXml.SetXmlElementValue("localStu", "7", @"C:\a.doc"));
        Assert.True(ReadXml.SetXmlElementValue("localStu", "8", @"C:\b.doc"));
        // Setting id 7 again replaces its path, and id 8 keeps its own.
        Assert.True(ReadXml.SetXmlElementValue("localStu", "7", @"C:\c.doc"));
        Assert.Equal(@"C:\c.doc", ReadXml.GetXmlElementValue("localStu", "7"));
        Assert.Equal(@"C:\b.doc", ReadXml.GetXmlElementValue("localStu", "8"));
        Assert.Equal("", ReadXml.GetXmlElementValue("localStu", "9"));
    }

    [Fact]
    public void UpLoadPathTakesANameWithoutADot()
    {
        // A name with two dots and a name with no dot both give an empty path.
        Assert.Equal("", FileUpLoad.GetUpLoadPath("a.b.docx", "Upload"));
        Assert.Equal("", FileUpLoad.GetUpLoadPath("README", "Upload"));
    }
}
