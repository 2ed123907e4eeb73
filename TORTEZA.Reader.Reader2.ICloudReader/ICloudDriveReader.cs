using System.Collections.Generic;
using TORTEZA.MailExaminerCommon;
using System.Security.Permissions;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.Reader.Reader2.ICloudReader.ICloudDriveReader {
    /// <summary>
    /// Extends ICloudReader with whole-document and chunked download calls, each taking download
    /// parameters and a document id.
    /// </summary>
    public interface ICloudDriveReader : ICloudReader {
        event OnDocChunkRead eveOnDocChunkRead;
        void GetDocument(DownloadParams p_DownloadParams, string p_DocId);
        void GetDocumentChunk(DownloadParams p_DownloadParams, string p_DocId);
    }

    //ICloud Drive reader interface
    public interface ICloudDriveReader2 :ICloudDriveReader, ICloudReader
    {
        /// <summary>
        /// Each returned User carries only a UserID string.
        /// </summary>
        List<User> getUserInfoList();
    }

    /// <summary>
    /// Declares no members of its own, so it only gives ICloudReaderFactory a drive-specific type.
    /// </summary>
    public abstract class ICloudDriveFactory : ICloudReaderFactory {
    }

	public class User
    {
        public string UserID;
    }

    /// <summary>
    /// Handlers receive one DocumentChunk per call.
    /// </summary>
    public delegate void OnDocChunkRead(DocumentChunk objDocumentChunk);
}
