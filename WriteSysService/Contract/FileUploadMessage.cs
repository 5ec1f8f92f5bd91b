using System.Runtime.Serialization;

// Declared in the client proxy's namespace so that the client's "FileUploadMessage" and
// "WriteSysService.FileUploadMessage" and the service name this one type.
namespace WriteSys.WriteSysService
{
    /// <summary>
    /// One chunk of a file moving between client and service (UploadFile, UploadVoiceRecordFile,
    /// GetFileUploadMessage). The client sends Name, Length, Offset and Data; the service answers
    /// with the Offset reached and, once the file is complete, its ServerPath and RelativePath.
    /// A data contract, not a message contract: the operations pass it next to other parameters.
    /// </summary>
    [DataContract]
    public class FileUploadMessage
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public long Length { get; set; }
        [DataMember] public long Offset { get; set; }
        [DataMember] public byte[] Data { get; set; }
        [DataMember] public string ServerPath { get; set; }
        [DataMember] public string RelativePath { get; set; }
    }
}
