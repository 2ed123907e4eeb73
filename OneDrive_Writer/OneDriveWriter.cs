/*
 * Uploads documents and folders into a OneDrive drive through Microsoft Graph, behind the host's
 * writer interfaces. The constructor gets a Graph client, either the one shared through
 * AuthenticationHelper or a new one, loads the drive's root item, and then starts a thread that
 * runs dequeueDocChunks. AddFolder and AddFolderItems create drive folders and record
 * source-folder-ID to drive-ID pairs in m_DicfolderIDList. AddItem sets up a bounded chunk queue
 * and a cancellation token for one document ID, then opens a Graph upload session kept in
 * m_FileNSessionList. AppendChunk feeds chunks into that queue, and the consumer thread uploads
 * them, raising OnExportFailure and deleting the session when a chunk fails. The required order is
 * AddFolder before AddItem for that folder, and AddItem before AppendChunk for that document.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.IMailboxWriter;
using TORTEZA.Writer.SysWriterCommon;
using Microsoft.Graph;
using Microsoft.Identity.Client;
using System.Net;
using System.Web;
using System.Net.Http;
using System.Diagnostics;
using Folder = TORTEZA.SysMessagingItems.Folder;

namespace OneDrive_Writer
{
    public partial class OneDriveWriter : ImailBoxWriter2
    {
        /// <summary>
        /// Class name passed to every log call made from this class.
        /// </summary>
        private string CLASS_NAME = "OneDriveWriter";
        /// <summary>
        /// Counts retries of a failing UploadLargeFile call. uploadDocChunk resets it to 0 before
        /// each chunk. It is only raised while below 3, and its value sets the back-off sleep in
        /// whole seconds.
        /// </summary>
        private int m_RetryCount = 0;

        /// <summary>
        /// Release waits on this event for at most 10 seconds per pass, checking docChunkDatalist
        /// again between waits.
        /// </summary>
        private ManualResetEvent m_resetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Set by Release. Once true, the dequeueDocChunks loop exits as soon as docChunkDatalist
        /// is empty, and a wait on an empty per-document queue ends early.
        /// </summary>
        private bool IsReleaseWriter = false;
        
        /// <summary>
        /// Root item of the target drive, loaded by loadRootDriveFolder. createFolder uses its Id
        /// as the parent of any folder that has no parent ID.
        /// </summary>
        private DriveItem m_RootDriveItem;

        /// <summary>
        /// Maps a source folder's unique ID to the drive item ID of the folder created for it.
        /// createFolder fills it; UploadItem and createFolder for child folders read it.
        /// </summary>
        private ConcurrentDictionary<string, String> m_DicfolderIDList = new ConcurrentDictionary<string, String>();
        /// <summary>
        /// Maps a document's unique generic ID to its Graph upload session. UploadItem creates the
        /// entry; UploadLargeFile and DeleteSession look it up.
        /// </summary>
        private ConcurrentDictionary<string, UploadSession> m_FileNSessionList = new ConcurrentDictionary<string, UploadSession>();

        /// <summary>
        /// Taken from the create parameters when they supply one, and saved and restored by
        /// Serialize and Deseriallize.
        /// </summary>
        private Dictionary<string, string> m_dicUserMapping = new Dictionary<string, string>();
        private Dictionary<string, string> m_dicPermissionMapping = new Dictionary<string, string>();

        /// <summary>
        /// Document ID to DocumentItem, filled by AddItem; TryAdd keeps the first item stored for
        /// an ID.
        /// </summary>
        private ConcurrentDictionary<string, DocumentItem> m_dicDocIDNItem = new ConcurrentDictionary<string, DocumentItem>();

        /// <summary>
        /// Identifier returned by GetWriterID. Each instance gets a new one, and Deseriallize
        /// replaces it with the saved value.
        /// </summary>
        private Guid WriterID = System.Guid.NewGuid();
        private CreateMailboxWriterParams m_objMailboxWriterParams;

        #region Process Locking/Release

        /// <summary>
        /// Stop flag checked by dequeueDocChunks before every step. StopMailboxWriter sets it and
        /// Resume clears it.
        /// </summary>
        private bool m_IsStopProcess = false;
        /// <summary>
        /// Set in the finally block of dequeueDocChunks when the consumer thread exits.
        /// StopMailboxWriter blocks on it, and Resume resets it before starting a new thread.
        /// </summary>
        private ManualResetEvent manualResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Resume sets this to Other; StopMailboxWriter sets it to DownloadingStopExplicitly once
        /// the consumer thread has exited.
        /// </summary>
        private OAuthConstants.LastErrorCode m_LastErrorCode;

        #endregion

        /// <summary>
        /// One chunk queue per document ID. AddItem creates each queue with a capacity of 5, so
        /// AppendChunk blocks while five chunks are waiting. dequeueDocChunks removes a queue once
        /// it has finished processing it.
        /// </summary>
        private ConcurrentDictionary<string, BlockingCollection<DocumentChunk>> docChunkDatalist = new ConcurrentDictionary<string, BlockingCollection<DocumentChunk>>();
        /// <summary>
        /// One cancellation source per document ID. AppendChunk passes its token to Add, so a
        /// producer blocked on a full queue is released when dequeueDocChunks cancels the token
        /// after removing that queue.
        /// </summary>
        private ConcurrentDictionary<string, CancellationTokenSource> dicCancelTokens = new ConcurrentDictionary<string, CancellationTokenSource>();

        /// <summary>
        /// Graph client used for every request. It is either the client shared by
        /// AuthenticationHelper or one created in GetAuthenticatedClient.
        /// </summary>
        private GraphServiceClient m_graphClient { get; set; }
        /// <summary>
        /// Picks the expand string in loadRootDriveFolder. With the default Consumer value, child
        /// thumbnails are expanded as well.
        /// </summary>
        private ClientType m_clientType { get; set; }

        /// <summary>
        /// When the parameters or their UserAdmin are null, the constructor does nothing at all and
        /// no consumer thread is started. An empty user name throws before any state is stored.
        /// </summary>
        public OneDriveWriter(CreateMailboxWriterParams p_objCreateParam)
        {
            if (p_objCreateParam != null && p_objCreateParam.UserAdmin != null)
            {
                if (string.IsNullOrEmpty(p_objCreateParam.UserAdmin.UserName))
                {
                    throw new Exception("UserName is Empty");
                }
                if (p_objCreateParam.permissionMapping != null)
                {
                    this.m_dicPermissionMapping = p_objCreateParam.permissionMapping;
                }
                if (p_objCreateParam.UserMappingList != null)
                {
                    this.m_dicUserMapping = p_objCreateParam.UserMappingList;
                }
                this.m_objMailboxWriterParams = p_objCreateParam;

                // With no shared client, the refresh token is renewed first and a client is then
                // built for the user. That path also loads the root item through
                // GetAuthenticatedClient.
                if (AuthenticationHelper.m_graphClient == null)
                {
                    AuthenticationHelper.renewRefreshToken();
                    GetAuthenticatedGraphClient(p_objCreateParam);
                }
                else
                {
                    this.m_graphClient = AuthenticationHelper.m_graphClient;
                    Func<Task> loadFolder = async () =>
                    {
                        await this.loadRootDriveFolder(p_objCreateParam);
                    };
                    // Task.Run followed by Wait runs the async root load on a pool thread and
                    // blocks the constructor until m_RootDriveItem has been fetched.
                    var task = System.Threading.Tasks.Task.Run(loadFolder);
                    task.Wait();
                }

                // new Thread creates a foreground thread by default, so this consumer keeps the
                // process alive until dequeueDocChunks returns.
                Thread t = new Thread(dequeueDocChunks);
                t.Start();
            }
        }

        #region interface implementation

        #region events

        #region Explicit events

        #region OnExportSuccess event

        /// <summary>
        /// Export success OnExportSuccess event
        /// </summary>
        event ExportSuccess IWriter.OnExportSuccess
        {
            // The explicit interface events forward to the private events, so uploadDocChunk can
            // raise OnExportFailure directly.
            add { this.OnExportSuccess += value; }
            remove { this.OnExportSuccess -= value; }
        }

        #endregion

        #region OnExportFailure event

        /// <summary>
        /// Export failure OnExportFailure event
        /// </summary>
        event ExportFailure IWriter.OnExportFailure
        {
            add { this.OnExportFailure += value; }
            remove { this.OnExportFailure -= value; }
        }

        #endregion

        #region OnExportDriveFull event

        /// <summary>
        /// Destination drive full OnExportDriveFull event
        /// </summary>
        event ExportDriveFull IWriter.OnExportDriveFull
        {
            add { this.OnExportDriveFull += value; }
            remove { this.OnExportDriveFull -= value; }
        }
        #endregion

        /// <summary>
        /// Event is triggered if the export operation requires user intervention
        /// </summary>
        event ExportFileNameChanged IWriter.onExportFileNameChanged
        {
            // Adding or removing a handler for this event throws NotImplementedException.
            add { throw new System.NotImplementedException(); }
            remove { throw new System.NotImplementedException(); }
        }

        #endregion

        /// <summary>
        /// Raised with a text message when a connectivity check fails or credentials are rejected.
        /// Every raise checks for null first.
        /// </summary>
        public event GetLastErrorCode eveGetLastErrorCode;

        event OnChunkAppend ImailBoxWriter2.eveChunkAppend
        {
            add { throw new System.NotImplementedException(); }
            remove { throw new System.NotImplementedException(); }
        }

        event UserAuthentication IMailboxWriter.eve_UserAuthentication
        {
            add { throw new System.NotImplementedException(); }
            remove { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// Export success OnExportSuccess event
        /// </summary>
        event ExportSuccess OnExportSuccess;

        /// <summary>
        /// Export failure OnExportFailure event
        /// </summary>
        event ExportFailure OnExportFailure;

        /// <summary>
        /// Destination drive full OnExportDriveFull event
        /// </summary>
        event ExportDriveFull OnExportDriveFull;

        event ExportCompleted ImailBoxWriter2.OnExportCompleted
        {
            add { throw new System.NotImplementedException(); }
            remove { throw new System.NotImplementedException(); }
        }

        #endregion

        /// <summary>
        /// Clears the stop flag and resets manualResetEvent, so a later StopMailboxWriter waits for
        /// this new thread. It then starts a fresh consumer thread and returns false, the flag's
        /// value just after clearing.
        /// </summary>
        bool ImailBoxWriter2.Resume()
        {
            this.m_IsStopProcess = false;
            this.m_LastErrorCode = OAuthConstants.LastErrorCode.Other;
            this.manualResetEvent.Reset();
            Thread t = new Thread(dequeueDocChunks);
            t.Start();
            return this.m_IsStopProcess;
        }

        /// <summary>
        /// Sets the stop flag, then blocks until dequeueDocChunks reaches its finally block and
        /// sets manualResetEvent. The error code is recorded only after that, and the method
        /// returns true.
        /// </summary>
        bool ImailBoxWriter2.StopMailboxWriter()
        {
            this.m_IsStopProcess = true;
            this.manualResetEvent.WaitOne();
            this.m_LastErrorCode = OAuthConstants.LastErrorCode.DownloadingStopExplicitly;

            return this.m_IsStopProcess;
        }

        /// <summary>
        /// Reads the values back in exactly the order Serialize writes them: writer ID, folder map,
        /// session map, chunk queues, user mapping, permission mapping. Any failure is logged and
        /// returns false, and fields read before the failure stay replaced.
        /// </summary>
        bool ImailBoxWriter2.Deseriallize(string p_DeserializePath)
        {
            string METHOD_NAME = "Serialize";
            bool isSuccess = false;
            try
            {
                BinaryFormatter b = new BinaryFormatter();
                using (FileStream s = System.IO.File.Open(p_DeserializePath, FileMode.Open))
                {
                    this.WriterID = (Guid)b.Deserialize(s);

                    m_DicfolderIDList = (ConcurrentDictionary<string, String>)b.Deserialize(s);
                    m_FileNSessionList = (ConcurrentDictionary<string, UploadSession>)b.Deserialize(s);

                    docChunkDatalist = (ConcurrentDictionary<string, BlockingCollection<DocumentChunk>>)b.Deserialize(s);

                    m_dicUserMapping = (Dictionary<string, string>)b.Deserialize(s);
                    m_dicPermissionMapping = (Dictionary<string, string>)b.Deserialize(s);
                }
                isSuccess = true;
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, METHOD_NAME, string.Format("OneDriveReader reported the following error: {0}", e));
            }
            return isSuccess;
        }

        /// <summary>
        /// Writes the writer ID and the five dictionaries with BinaryFormatter, in the order
        /// Deseriallize expects. Any exception is logged and the method returns false.
        /// </summary>
        bool ImailBoxWriter2.Serialize(string p_SerializePath)
        {
            string METHOD_NAME = "Serialize";
            bool isSuccess = false;
            try
            {
                BinaryFormatter b = new BinaryFormatter();
                using (FileStream s = System.IO.File.Open(p_SerializePath, FileMode.OpenOrCreate))
                {
                    b.Serialize(s, this.WriterID);

                    b.Serialize(s, m_DicfolderIDList);
                    b.Serialize(s, m_FileNSessionList);
                    b.Serialize(s, docChunkDatalist);
                    b.Serialize(s, m_dicUserMapping);
                    b.Serialize(s, m_dicPermissionMapping);
                }
                isSuccess = true;
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, METHOD_NAME, string.Format("OneDriveReader reported the following error: {0}", e));
            }
            return isSuccess;
        }

        /// <summary>
        /// A chunk is queued only when both a queue and a token exist for its document ID;
        /// otherwise the method only logs. Add blocks while the queue holds five chunks and throws
        /// OperationCanceledException if the token is cancelled during the wait. Adding to a queue
        /// already marked complete throws InvalidOperationException. Both exceptions end in the
        /// catch below.
        /// </summary>
        void ImailBoxWriter2.AppendChunk(Folder objFolder, DocumentChunk objDocumentChunk)
        {
            string METHOD_NAME = "AppendChunk";
            try
            {
                if (objDocumentChunk != null)
                {
                    BlockingCollection<DocumentChunk> docCollection;
                    CancellationTokenSource cancelToken = null;
                    if (this.docChunkDatalist.TryGetValue(objDocumentChunk.DocumentID.m_strDocumentID, out docCollection)
                        && docCollection != null
                        && this.dicCancelTokens.TryGetValue(objDocumentChunk.DocumentID.m_strDocumentID, out cancelToken)
                        && cancelToken != null)
                    {
                        if(docCollection!=null)
                        {
                            docCollection.Add(objDocumentChunk, cancelToken.Token);
                            // CompleteAdding on the end-of-file chunk lets IsCompleted become true
                            // once the consumer has taken every chunk, which ends the per-document
                            // loop in dequeueDocChunks.
                            if (objDocumentChunk.IsEOF)
                            {                                
                                docCollection.CompleteAdding();
                            }
                        }
                        
                    }
                    else
                    {
                        LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, METHOD_NAME, "Adding Chunk failed" + objDocumentChunk.SourcePath + "Document ID=>" + objDocumentChunk.DocumentID.m_strDocumentID);
                    }
                }
            }
            catch (Exception e)
            {
                // For any failure, a connectivity check decides whether subscribers are told the
                // network is unavailable; the exception is logged either way.
                if(!CheckInternetConnection())
                {
                    if(eveGetLastErrorCode != null)
                    {
                        this.eveGetLastErrorCode(" Network not available.");
                    }
                }

                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, METHOD_NAME , e);
            }
        }

        #region dequeu
        /// <summary>
        /// Consumer loop that handles one document queue at a time, in dictionary enumeration
        /// order. A queue that is not yet completed is polled once per second, so later documents
        /// wait until it finishes, fails or the writer stops. Example: AddItem for document A
        /// creates a queue of capacity 5, AppendChunk pushes chunks 1..n with n marked EOF, each
        /// chunk is uploaded, and once the queue is empty and completed A's queue is removed and
        /// its token cancelled. A stop request returns at once without removing the current queue.
        /// </summary>
        private void dequeueDocChunks()
        {
            DocumentChunk objDocumentChunk = null;
            bool isSuccess = false;
            try
            {
                // The loop ends only after Release has set IsReleaseWriter and every queue has
                // been removed, or when a stop request returns from inside.
                while (!this.IsReleaseWriter || this.docChunkDatalist.Count>0)
                {
                    if (!m_IsStopProcess)
                    {
                        BlockingCollection<DocumentChunk> docCollection=null;
                        CancellationTokenSource cancelToken= null;
                        // Enumerating a ConcurrentDictionary does not throw while AddItem adds
                        // entries or the finally below removes them.
                        foreach (var kvp in this.docChunkDatalist)
                        {
                            if (!this.m_IsStopProcess)
                            {
                                try
                                {
                                    docCollection = kvp.Value;
                                    if (docCollection != null)
                                    {
                                        // IsCompleted needs both CompleteAdding from an EOF chunk
                                        // and an empty queue, so this loop keeps polling until the
                                        // last chunk has been taken.
                                        while (!docCollection.IsCompleted)
                                        {
                                            if (!this.m_IsStopProcess)
                                            {
                                                // break out of the loop if the writer is released and the collection is still empty. For good measure ..
                                                if (this.IsReleaseWriter && docCollection.Count == 0)
                                                {
                                                    break;
                                                }
                                                isSuccess = false;
                                                // TryTake does not block. On success the chunk is
                                                // uploaded at once, and the first failed upload
                                                // abandons the rest of this document's chunks.
                                                if (docCollection.TryTake(out objDocumentChunk))
                                                {
                                                    isSuccess = uploadDocChunk(objDocumentChunk);
                                                    if (isSuccess)
                                                    {
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }
                                                // An empty, still-open queue is polled again after
                                                // one second.
                                                Thread.Sleep(1000);
                                                continue;
                                            }
                                            else
                                            {
                                                return;
                                            }

                                        }

                                        // The second loop drains any chunks still queued when the
                                        // first loop ended after a successful upload, stopping at
                                        // the first failure.
                                        if (isSuccess)
                                        {
                                            while (docCollection.Count > 0)
                                            {
                                                if (!this.m_IsStopProcess)
                                                {
                                                    isSuccess = false;
                                                    if (docCollection.TryTake(out objDocumentChunk))
                                                    {
                                                        isSuccess = uploadDocChunk(objDocumentChunk);

                                                        if (isSuccess)
                                                        {
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            break;
                                                        }
                                                    }
                                                    Thread.Sleep(1000);
                                                }
                                                else
                                                {
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "dequeueDocChunks", "blocking collection is null"+kvp.Key);
                                    }
                                }
                                catch (Exception e)
                                {
                                    LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "dequeueDocChunks", "Problem uploading "+ kvp.Key);
                                    LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "dequeueDocChunks", e);
                                }
                                finally
                                {
                                    // Runs on success, failure and exception alike. The document's
                                    // queue is removed, and its token is cancelled so a producer
                                    // blocked in AppendChunk for it is released. The token stays
                                    // in dicCancelTokens until Release clears it.
                                    cancelToken = null;
                                    if(this.docChunkDatalist.TryRemove(kvp.Key,out docCollection)
                                        && docCollection!=null
                                        && this.dicCancelTokens.TryGetValue(kvp.Key,out cancelToken)
                                        && cancelToken!=null)
                                    {                                        
                                        cancelToken.Cancel();
                                        docCollection = null;
                                        LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "dequeueDocChunks", "cancel."+kvp.Key);
                                    }
                                    else
                                    {
                                        LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "dequeueDocChunks", "Could not cancel."+kvp.Key);
                                    }
                                }
                            }
                            else
                            {
                                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "dequeueDocChunks", "Returning from dequeu because Stop Invoked.");
                                return;
                            }
                        }
                        // After one pass over all queues, the outer loop checks the release and
                        // stop flags again.
                        continue;
                    }
                    else
                    {
                        LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "dequeueDocChunks", "Returning from dequeu because Stop Invoked.");
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "dequeueDocChunks", "Problem uploading "+ e);
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "dequeueDocChunks", e);
            }
            finally
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "dequeueDocChunks", "Exiting Dequeu");
                // Signals StopMailboxWriter that the consumer thread has exited, whatever the
                // reason it exited.
                this.manualResetEvent.Set();
            }
        }
        /// <summary>
        /// Builds a Graph request for the session stored under the chunk's unique generic ID and
        /// sends a DELETE to cancel that upload on the service. Errors while building the request
        /// are ignored, which leaves the request null so nothing is sent. Errors from DeleteAsync
        /// reach the caller.
        /// </summary>
        public async Task DeleteSession(DocumentChunk p_objDocChunk)
        {
            UploadSession uploadSession = null;
            UploadSessionRequest uploadSessionRequest = null;
            try
            {
                if(this.m_FileNSessionList.ContainsKey(p_objDocChunk.DocumentID.m_strUniqueGenericID))
                {
                    uploadSession = this.m_FileNSessionList[p_objDocChunk.DocumentID.m_strUniqueGenericID];
                }
                uploadSessionRequest = new UploadSessionRequest(uploadSession, this.m_graphClient, null);
            }
            catch (Exception)
            {
            }
            if (uploadSessionRequest != null)
            {
                await uploadSessionRequest.DeleteAsync();
            }
        }
        /// <summary>
        /// Resets the retry counter, then uploads the chunk through the four-argument
        /// UploadLargeFile overload. On failure it raises OnExportFailure and synchronously deletes
        /// the upload session. Any exception is logged and reported as false.
        /// </summary>
        private bool uploadDocChunk(DocumentChunk objDocumentChunk)
        {
            bool isSuccess = false;
            try
            {
                m_RetryCount = 0;                

                isSuccess = UploadLargeFile(m_graphClient, objDocumentChunk.FileData, objDocumentChunk.SourcePath,objDocumentChunk);

                if(!isSuccess)
                {
                    ItemInfo failureItem = new ItemInfo();
                    failureItem.FolderPath = objDocumentChunk.SourcePath;
                    // The subject is the text after the last backslash. For example,
                    // "C:\Docs\report.pdf" becomes "report.pdf"; a path with no backslash is used
                    // whole.
                    if(objDocumentChunk.SourcePath.Contains("\\"))
                    {
                        failureItem.Subject = objDocumentChunk.SourcePath.Substring(objDocumentChunk.SourcePath.LastIndexOf("\\") + 1);
                    }
                    else
                    {
                        failureItem.Subject = objDocumentChunk.SourcePath;
                    }                    

                    this.OnExportFailure(failureItem);

                    System.Threading.Tasks.Task.Run(async () =>
                    {
                        await this.DeleteSession(objDocumentChunk);
                    }).Wait();
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "uploadDocChunk", e);
            }
            return isSuccess;
        }

        #endregion

        #region destruction

        /// <summary>
        /// Marks the writer as released, then waits in 10-second slices until the consumer has
        /// removed every document queue. Only then does it drop the shared Graph client, so the
        /// next writer authenticates again, and clear the folder map, session map and tokens.
        /// </summary>
        void IWriter.Release()
        {
            this.m_resetEvent.Reset();
            this.IsReleaseWriter = true;

            while (!this.docChunkDatalist.IsEmpty)
            {
                this.m_resetEvent.WaitOne(10000);
            }

            AuthenticationHelper.m_graphClient = null;

            m_DicfolderIDList.Clear();
            m_FileNSessionList.Clear();

            dicCancelTokens.Clear();
        }

        System.Guid IWriter.GetWriterID()
        {
            return WriterID;
        }

        #endregion

        #region implicit members

        #region folders
        /// <summary>
        /// Runs createFolder synchronously on a pool thread. Result wraps any exception in an
        /// AggregateException, which is logged here and returned as false.
        /// </summary>
        bool IWriter.AddFolder(Folder p_objFolder)
        {
            string METHOD_NAME = "AddFolder";
            bool isSuccess = false;
            try
            {
                isSuccess = System.Threading.Tasks.Task.Run(async () =>
                {
                    return await createFolder(p_objFolder);
                }).Result;
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, METHOD_NAME, e);
            }
            return isSuccess;
        }
        #endregion

        #region items
        /// <summary>
        /// Uploads every item whether or not the folder was created. The returned value is
        /// overwritten on each pass, so it reflects only the last item, or the folder result when
        /// the array is empty.
        /// </summary>
        bool IWriter.AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            string METHOD_NAME = "AddFolderItems";
            bool isSuccess = false;
            try
            {
                isSuccess = System.Threading.Tasks.Task.Run(async () =>
                {
                    return await createFolder(p_objFolder);
                }).Result;

                foreach (var Item in p_objItems)
                {
                    isSuccess = System.Threading.Tasks.Task.Run(async () =>
                    {
                        return await UploadItem(p_objFolder, Item);
                    }).Result;
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, METHOD_NAME, e);
            }
            return isSuccess;
        }

        /// <summary>
        /// Items are uploaded only if the folder was created. The upload call sits to the left of
        /// &amp;&amp; isSuccess, so every item is still tried after a failure, and the result is
        /// true only if the folder and all items succeeded.
        /// </summary>
        bool IWriter.AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams)
        {
            string METHOD_NAME = "AddFolderItems";
            bool isSuccess = true;
            try
            {
                isSuccess = System.Threading.Tasks.Task.Run(async () =>
                {
                    return await createFolder(p_objFolder);
                }).Result;

                if (isSuccess)
                {
                    foreach (var createparamsInstance in p_objParams)
                    {
                        isSuccess = System.Threading.Tasks.Task.Run(async () =>
                        {
                            return await UploadItem(p_objFolder, createparamsInstance.objGenericMsgItem);
                        }).Result && isSuccess;
                    }                    
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, METHOD_NAME, e);
            }
            return isSuccess;
        }

        /// <summary>
        /// The queue and token are registered before the upload session is opened, so chunks for
        /// this document can be appended as soon as this returns. TryAdd keeps an existing queue
        /// when the same document ID is added twice. An item that is not a DocumentItem becomes
        /// null and throws, which is logged and returned as false.
        /// </summary>
        bool IWriter.AddItem(Folder p_objFolder, CreateParams p_objParams)
        {
            string METHOD_NAME = "AddItem";
            bool isSuccess = false;
            DocumentItem objDocItem = null;
            try
            {
                objDocItem = p_objParams.objGenericMsgItem as DocumentItem;

                this.docChunkDatalist.TryAdd(objDocItem.Doc_ID.m_strDocumentID, new BlockingCollection<DocumentChunk>(5));
                this.dicCancelTokens.TryAdd(objDocItem.Doc_ID.m_strDocumentID, new CancellationTokenSource());
               
                this.m_dicDocIDNItem.TryAdd(objDocItem.Doc_ID.m_strDocumentID, objDocItem);

                LogClass.Instance.m_ExceptionLogger.LogDebug("before Add Item call" + objDocItem.FileName);
                isSuccess = System.Threading.Tasks.Task.Run(async () =>
                {
                    return await UploadItem(p_objFolder, p_objParams.objGenericMsgItem);
                }).Result;
                LogClass.Instance.m_ExceptionLogger.LogDebug("after Add Item call" + objDocItem.FileName);
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, METHOD_NAME, e);
            }
            return isSuccess;
        }

        #endregion

        #region write
        DataTable ImailBoxWriter2.GetMigratedIDCollection(string p_dataFilePath)
        {
            throw new NotImplementedException();
        }

        object ImailBoxWriter2.GetSkippedMailList()
        {
            throw new NotImplementedException();
        }
        #endregion

        #region disk full handling
        bool IWriter.DiskFullContinue
        {
            get { throw new System.NotImplementedException(); }
            set { throw new System.NotImplementedException(); }
        }
        #endregion

        #region ImailBoxWriter2 members

        #region events

        #endregion

        #endregion

        #region IMailboxWriter members

        #region events

        #endregion

        void IWriter.RaiseOnExportSuccess(ItemInfo p_Info)
        {
            throw new System.NotImplementedException();
        }

        void IWriter.RaiseOnExportFailure(ItemInfo p_Info)
        {
            throw new System.NotImplementedException();
        }

        void IWriter.RaiseOnExportDriveFull()
        {
            throw new System.NotImplementedException();
        }

        void IWriter.RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            throw new System.NotImplementedException();
        }

        #endregion        

        #endregion

        #endregion

        #region Operations

        /// <summary>
        /// Opens a Graph upload session for one document inside a folder that createFolder has
        /// already mapped; an unmapped folder returns false. It returns false if a session is
        /// already stored for the same unique generic ID, because TryAdd fails.
        /// </summary>
        private async Task<Boolean> UploadItem(Folder p_objFolder, GenericMessageItem p_objItem)
        {
            DocumentItem CurrentMessage = null;
            Boolean isSuccess = true;

            string folderID = string.Empty;
            UploadSession uploadSession = null;
            try
            {
                CurrentMessage = (DocumentItem)p_objItem;
                if (!this.m_DicfolderIDList.TryGetValue(p_objFolder.m_objFolderID.m_strUniqueFolderID, out folderID))
                {
                    return false;
                }

                DriveItem rootItem;
                // The folder is fetched to build a URL-style source path. For a parent path
                // "/drive/root:/Docs" and a folder "A B", srcPath becomes "/Docs/A%20B".
                rootItem = await this.getDrive().Items[folderID].Request().GetAsync();
                var srcPath = rootItem.ParentReference == null ? "" : rootItem.ParentReference.Path.Remove(0, 12) + "/" + System.Uri.EscapeUriString(rootItem.Name);
                var fullSourceFileNamePath = srcPath + "/" + System.Uri.EscapeUriString(CurrentMessage.FileName);

                // With conflictBehavior "rename", Graph stores the upload under a new name when a
                // file with that name already exists, instead of failing or overwriting it.
                var uploadProps = new DriveItemUploadableProperties
                {
                    AdditionalData = new Dictionary<string, object>
                                        {
                                            { "@microsoft.graph.conflictBehavior", "rename" }
                                        }
                };

                // Sanitizing and shortening change the item's FileName in place, so later users of
                // the same DocumentItem see the adjusted name.
                CurrentMessage.FileName = removeInvalidCharactersFromName(CurrentMessage.FileName);
                CurrentMessage.FileName = checkLongLength(CurrentMessage.FileName);

                uploadSession = await this.getDrive().Items[folderID].ItemWithPath(CurrentMessage.FileName).CreateUploadSession(uploadProps).Request().PostAsync();

                if (this.m_FileNSessionList != null && uploadSession != null)
                {
                    isSuccess = this.m_FileNSessionList.TryAdd(CurrentMessage.Doc_ID.m_strUniqueGenericID, uploadSession);
                }
            }
            catch (Exception e)
            {
                isSuccess = false;
                // On an invalid-token error the token has already been renewed, and the method
                // calls itself again for as long as each attempt fails that way. Other errors only
                // trigger the connectivity report.
                if (CheckServiceException(e))
                {
                    isSuccess = System.Threading.Tasks.Task.Run(async () =>
                    {
                        return await UploadItem(p_objFolder, p_objItem);
                    }).Result;
                }
                else if (!CheckInternetConnection())
                {
                    if (eveGetLastErrorCode != null)
                    {
                        this.eveGetLastErrorCode(" Network not available.");
                    }
                }
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "UploadItem", e);                
            }
            return isSuccess;
        }

        /// <summary>
        /// Sends a byte array through the upload session stored under DocumentID, cut into
        /// 327,680-byte (320 KiB) slices. That size is a multiple of 320 KiB, as Graph upload
        /// sessions require. For example, 1,000,000 bytes go out as three full slices and a last
        /// slice of 16,960 bytes.
        /// </summary>
        public async Task<bool> UploadLargeFile(GraphServiceClient graphClient, byte[] btData, string DocumentID)
        {
            bool isUploadLargeFileSuccess = true;
            try
            {
                UploadSession uploadSession = null;

                using (var stream = new System.IO.MemoryStream(btData))
                {
                    if (this.m_FileNSessionList.ContainsKey(DocumentID))
                    {
                        uploadSession = this.m_FileNSessionList[DocumentID];
                    }
					
                    int itemsInChunk = 320 * 1024;
					
                    var chunkedUploadProvider = new ChunkedUploadProvider(uploadSession, graphClient, stream, itemsInChunk);
                    // Need to keep track of the status of the upload
					
                    var chunkRequests = chunkedUploadProvider.GetUploadChunkRequests();
                    // For any exceptions
					
                    var chunkBuffer = new byte[itemsInChunk];
                    var batchExceptions = new List<Exception>();

                    DriveItem uploadedFile = null;
                    foreach (var chnkReq in chunkRequests)
                    {
                        var result = await chunkedUploadProvider.GetChunkRequestResponseAsync(chnkReq, chunkBuffer, batchExceptions /* this is a reference, stores exceptions */);
                        // The response to the final slice carries the completed DriveItem;
                        // intermediate responses do not set UploadSucceeded.
                        if (result.UploadSucceeded)
                        {
                            uploadedFile = result.ItemResponse;
                        }
                    }
                    Debug.Print(uploadedFile.Name);
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "UploadLargeFile - Overloaded API method", e);
                isUploadLargeFileSuccess = false;

                // With no network, the method returns false at once and skips the retry back-off.
                if (!CheckInternetConnection())
                {
                    if(eveGetLastErrorCode != null)
                    {
                        this.eveGetLastErrorCode(" Network not available.");
                    }
                    return false;
                }

                // On each of the first three failures it sleeps m_RetryCount seconds plus 0–999
                // random milliseconds, giving roughly 1, 2 and then 3 seconds. It renews the token
                // for an invalid-token error. It still returns false, and the caller decides what
                // follows.
                if (m_RetryCount < 3)
                {
                    m_RetryCount++;
                    Random rand = new Random();
                    System.Threading.Thread.Sleep(new TimeSpan(0, 0, 0, m_RetryCount, rand.Next(0, 1000)));
                    LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "UploadLargeFile", "::WebException ::  RetryCount = " + m_RetryCount);
                    if (CheckServiceException(e))
                        AuthenticationHelper.renewRefreshToken();
                }
            }
            return isUploadLargeFileSuccess;
        }

        /// <summary>
        /// A DNS lookup of a fixed public host name serves as the connectivity test; any exception
        /// counts as offline.
        /// </summary>
        private bool CheckInternetConnection()
        {
            try
            {
                System.Net.Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Names of 200 characters or fewer are returned unchanged. Longer ones keep their first
        /// 165 characters plus the text from the last dot onward. A 250-character name ending in
        /// ".docx" becomes 165 + 5 = 170 characters.
        /// </summary>
        private string checkLongLength(string p_strItemName)
        {
            String FileName = p_strItemName;
            try
            {
                if (p_strItemName.Length > 200)
                {
                    String strFileExt = "";
                    String displayName = p_strItemName;
                    if (displayName.Contains("."))
                    {
                        strFileExt = displayName.Substring(displayName.LastIndexOf("."));
                    }
                    FileName = p_strItemName.Substring(0, 165);   // 325 allowed characters, Please restrict to 165 Chars
                    if (!string.IsNullOrEmpty(strFileExt))
                    {
                        FileName = FileName + strFileExt;
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "createFolder", ex);
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "createFolder", ex.StackTrace);
            }
            return FileName;
        }
        /// <summary>
        /// Turns a leading dot and a trailing dot into underscores, then replaces each listed
        /// character with an underscore. For example, ".a:b." becomes "_a_b_".
        /// </summary>
        private string removeInvalidCharactersFromName(String p_strFolderOrFileName)
        {
            System.Text.StringBuilder FileName = null;
            try
            {
                if (p_strFolderOrFileName.StartsWith("."))
                {
                    p_strFolderOrFileName = "_" + p_strFolderOrFileName.Substring(1);
                }
                if (p_strFolderOrFileName.EndsWith("."))
                {
                    p_strFolderOrFileName = p_strFolderOrFileName.Substring(0, p_strFolderOrFileName.Length - 1) + "_";
                }

                FileName = new StringBuilder(p_strFolderOrFileName);
                FileName.Replace('\"', '_');  // (double quote)
                FileName.Replace('%', '_');   // (percent) 
                FileName.Replace('*', '_');   // (asterisk)
                FileName.Replace(':', '_');   // (colon)
                FileName.Replace('<', '_');   // (less than)
                FileName.Replace('>', '_');   // (greater than)
                FileName.Replace('?', '_');   // (question mark)
                FileName.Replace('/', '_');   // (forward slash)
                FileName.Replace('\\', '_');  // (backslash)
                FileName.Replace('|', '_');  // (vertical bar or pipe)
                FileName.Replace('#', '_');  // (number sign or hash mark)
                FileName.Replace('$', '_');  // (dollar sign)
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "removeInvalidCharactersFromName", string.Format("OneDrive reported the following error: {0}", e));
            }
            return FileName.ToString();
        }

        /// <summary>
        /// Creates one drive folder under the root when the folder has no parent ID, or under the
        /// drive ID mapped for its parent. If the parent ID has no mapping, parentFolderPathLeaf
        /// stays empty. Returns true once Graph returns the created item.
        /// </summary>
        private async Task<Boolean> createFolder(Folder p_objFolder)
        {

            DriveItem insertedFile = null;
            DriveItem parentFolder = null;
            string parentFolderPath = p_objFolder.m_folderPath.Trim();
            string parentFolderPathLeaf = string.Empty;
            string foldername = p_objFolder.m_strFolderName.Trim();
            Boolean isSuccess = false;
            try
            {

                if (parentFolder == null)
                {
                    if (String.IsNullOrEmpty(p_objFolder.m_parentFolderID))
                    {
                        parentFolderPathLeaf = this.m_RootDriveItem.Id;
                    }
                    else
                    {
                        if (this.m_DicfolderIDList.ContainsKey(p_objFolder.m_parentFolderID))
                        {
                            parentFolderPathLeaf = this.m_DicfolderIDList[p_objFolder.m_parentFolderID];
                        }
                    }

                    foldername = removeInvalidCharactersFromName(foldername);
                    foldername = checkLongLength(foldername);

                    var driveItem = new DriveItem()
                    {
                        Name = foldername,
                        Folder = new Microsoft.Graph.Folder(),
                        AdditionalData = new Dictionary<string, object>()
                            {
                                {"@microsoft.graph.conflictBehavior", "rename"}
                            }
                    };
                    parentFolder = driveItem;

                    // With "rename" conflict behaviour Graph always creates a new folder. Only the
                    // first drive ID is kept for a source folder ID, so calling this twice for the
                    // same folder creates a second drive folder that is never mapped.
                    insertedFile = await this.getDrive().Items[parentFolderPathLeaf].Children.Request().AddAsync(parentFolder);
                    if (!this.m_DicfolderIDList.ContainsKey(p_objFolder.m_objFolderID.m_strUniqueFolderID))
                    {
                        this.m_DicfolderIDList.TryAdd(p_objFolder.m_objFolderID.m_strUniqueFolderID, insertedFile.Id);
                    }

                    if (insertedFile != null)
                    {
                        isSuccess = true;
                        LogClass.Instance.m_ExceptionLogger.LogDebug("Created new folder with ID " + insertedFile.Id);
                    }

                }
            }
            catch (Microsoft.Graph.ServiceException serviceExceptionObj)
            {
                // On an invalid-token error the token is renewed and the method calls itself
                // again. Any other service error only leads to the connectivity report;
                // CheckServiceException has already logged it.
                if (CheckServiceException(serviceExceptionObj))
                {
                    isSuccess = System.Threading.Tasks.Task.Run(async () =>
                    {
                        return await createFolder(p_objFolder);
                    }).Result;
                }
                else if(!CheckInternetConnection())
                {
                    if(eveGetLastErrorCode != null)
                    {
                        this.eveGetLastErrorCode(" Network not available.");
                    }
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "createFolder", e);
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "createFolder", e.StackTrace);
                if(!CheckInternetConnection())
                {
                    if(eveGetLastErrorCode != null)
                    {
                        this.eveGetLastErrorCode(" Network not available.");
                    }
                }
            }
            return isSuccess;
        }
        /// <summary>
        /// Synchronous wrapper the constructor uses when no shared client exists. Any failure is
        /// logged and rethrown as a generic "User ID is not valid" exception.
        /// </summary>
        public void GetAuthenticatedGraphClient(CreateMailboxWriterParams p_objCreateParam)
        {
            try
            {
                if (p_objCreateParam != null && p_objCreateParam.UserAdmin != null)
                {
                    Func<Task<bool>> loadFolder = async () =>
                    {
                        return await this.GetAuthenticatedClient(p_objCreateParam.UserAdmin.UserName, p_objCreateParam.UserAdmin.Password);
                    };
                    var ss = Task.Run(loadFolder).Result; 
                }
            }
            catch (Exception e)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "GetAuthenticatedGraphClient", e);
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "GetAuthenticatedGraphClient", e.StackTrace);
                throw new Exception("User ID is not valid");
            }
        }

        /// <summary>
        /// Gets a client for the user name from AuthenticationHelper and loads the root drive item.
        /// Any exception clears the client and is rethrown as "User ID is not valid".
        /// </summary>
        private async Task<bool> GetAuthenticatedClient(string p_strUserName, string p_strUserPwd)
        {
            bool isSuccess = false;
            try
            {               
                this.m_graphClient = AuthenticationHelper.GetAuthenticatedClient(p_strUserName);

                if (this.m_graphClient != null)
                {
                    await this.loadRootDriveFolder(this.m_objMailboxWriterParams);
                }
                isSuccess = true;
            }
            catch (Exception e)
            {
                this.m_graphClient = null;
                isSuccess = false;
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "GetAuthenticatedClient", e);
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "GetAuthenticatedClient", e.StackTrace);
                throw new Exception("User ID is not valid");
            }
            return isSuccess;
        }

        /// <summary>
        /// Loads the signed-in user's own drive root, or with admin credentials the root of the
        /// drive whose ID is UserId. With no client it returns without doing anything.
        /// </summary>
        private async Task loadRootDriveFolder(CreateMailboxWriterParams p_objMailboxWriterParams)
        {
            if (this.m_graphClient == null)
            {
                return;
            }
            try
            {
                string expandString = (m_clientType == ClientType.Consumer) ? "thumbnails,children($expand=thumbnails)" : "thumbnails,children";
                if (!p_objMailboxWriterParams.IsAdminCredentials)
                {
                    m_RootDriveItem = await this.m_graphClient.Me.Drive.Root.Request().Expand(expandString).GetAsync();
                }
                else
                {
                    m_RootDriveItem = await this.m_graphClient.Drives[p_objMailboxWriterParams.UserId.Trim()].Root.Request().Expand(expandString).GetAsync();
                }
            }
            catch (Microsoft.Graph.ServiceException serviceExceptionObj)
            {
                // An invalid-token error renews the token and reloads synchronously. Any other
                // service error raises eveGetLastErrorCode and throws. That throw comes from a
                // catch clause, so the catch (Exception) below does not handle it and it reaches
                // the caller.
                if (CheckServiceException(serviceExceptionObj))
                {
                    Func<Task> loadFolder = async () =>
                    {
                        await loadRootDriveFolder(p_objMailboxWriterParams);
                    };
                    var task = System.Threading.Tasks.Task.Run(loadFolder);
                    task.Wait();
                }
                else
                {
                    if (eveGetLastErrorCode != null)
                    {
                        this.eveGetLastErrorCode(" Incorrect password or Username entered. Please try again.");
                    }
                    throw new Exception("User ID is not valid");
                }
            }
            catch (Exception e)
            {
                // Errors that are not Graph service errors are logged and swallowed, leaving
                // m_RootDriveItem as it was.
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "loadRootDriveFolder", e);
                LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, "loadRootDriveFolder", e.StackTrace);
            }
        }

        /// <summary>
        /// Chooses the drive with the same rule as loadRootDriveFolder: Me.Drive, or Drives[UserId]
        /// for admin credentials. Every folder and upload request in this class goes through it,
        /// and it returns null if building the builder throws.
        /// </summary>
        private IDriveRequestBuilder getDrive()
        {
            var drive = (IDriveRequestBuilder)null;
            try
            {
                if (!m_objMailboxWriterParams.IsAdminCredentials)
                {
                    drive = m_graphClient.Me.Drive;
                }
                else
                {
                    drive = m_graphClient.Drives[m_objMailboxWriterParams.UserId.Trim()];
                }
            }
            catch (Exception e)
            {
                CheckServiceException(e);
            } 
            return drive;
        }

        /// <summary>
        /// Treats an exception as an expired token when its full text contains "Code:
        /// InvalidAuthenticationToken". In that case it renews the token and returns true so
        /// callers retry; in every other case it returns false. Every call writes a log line, with
        /// an empty message in the token case and the full exception text otherwise.
        /// </summary>
        private bool CheckServiceException(Exception exception)
        {
            string METHOD_NAME = "PresentServiceException";
            string strmsg = null;
            bool refreshtoken = false;

            if (exception.ToString().Contains("Code: InvalidAuthenticationToken"))
            {
                refreshtoken = true;
                AuthenticationHelper.renewRefreshToken();
            }
            else
            {
                strmsg = string.Format("{0}{1}", Environment.NewLine, exception.ToString());
            }
            LogClass.Instance.m_ExceptionLogger.LogError(CLASS_NAME, METHOD_NAME, string.Format("OneDrive reported the following error: {0}", strmsg));
            return refreshtoken;
        }

        /// <summary>
        /// Selects the expand string used when loading the drive root; Consumer (0) also expands
        /// child thumbnails.
        /// </summary>
        private enum ClientType
        {
            Consumer = 0,
            Business = 1,
        }

        #endregion
    }
}
