/*
 * Manages a remote FTP tree: listing, existence checks, recursive delete, directory creation and
 * recursive upload, plus uploading the protocol DLLs that active ports use. Every operation builds
 * a fresh FtpWebRequest through CreateRequest with the stored credentials, so no connection state
 * is shared between calls. Shared state is the base URL, the isATL flag that changes how listing
 * entries are parsed, the listing encoding, programversion for locating local protocol DLLs, and
 * bCopyProtocol, which gates the Runtime/Protocol folder during directory upload. Recursive delete
 * and upload both depend on DirectoryExists and FtpFileExists to tell files from folders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace FutureVersion
{
    internal class FtpHelper
    {
        /// <summary>
        /// Kept without a trailing slash, so callers and UploadProtocol can append "/..." or "\..."
        /// segments directly.
        /// </summary>
        private string ftpBaseUrl;
        private string username;
        private string password;
        /// <summary>
        /// When set, name-list entries are taken to look like "dir/name", and only the text after
        /// the first slash is compared or appended.
        /// </summary>
        private bool isATL = false;
        public string programversion = "";
        /// <summary>
        /// Code page used to decode NLST output in ListFtpDirectory and FtpFileExists; it must
        /// match the server so that non-ASCII names compare equal.
        /// </summary>
        public string encoding = "euc-kr";

        /// <summary>
        /// When false, UploadDirectory creates the Runtime/Protocol folders but uploads nothing
        /// into them.
        /// </summary>
        public bool bCopyProtocol=false;

        public FtpHelper(string ftpBaseUrl, string username, string password, bool _isATL)
        {
            this.isATL = _isATL;
            this.ftpBaseUrl = ftpBaseUrl.TrimEnd('/');
            this.username = username;
            this.password = password;
        }

        /// <summary>
        /// KeepAlive is false, so each request opens and closes its own control connection. Both
        /// timeouts are 60 s unless the caller overrides them, as CheckConnection does.
        /// </summary>
        private FtpWebRequest CreateRequest(string path, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(path);
            request.Method = method;
            request.Credentials = new NetworkCredential(username, password);
            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = false;
            request.Timeout = 60000;
            request.ReadWriteTimeout = 60000;
            request.Headers.Add("OPTS", "UTF8 ON");

            return request;
        }

        /// <summary>
        /// Decides existence by listing the parent and looking for a matching entry, instead of
        /// probing the path itself.
        /// </summary>
        public bool DirectoryExists(string remotePath)
        {
            
            try
            {
                string remoteDir = remotePath.TrimEnd('/');
                int lastSlash = remoteDir.LastIndexOf('/');
                if (lastSlash > "ftp://".Length + 1) // Avoid cutting off the ftp:// prefix or the host
                {
                    remoteDir = remoteDir.Substring(0, lastSlash);
                }
                else
                {
                    // No parent directory (like ftp://host/ or ftp://host/localdir)
                    return false;
                }
                var files = ListFtpDirectory(remoteDir);
                
                
                if (files.Count > 0)
                {

                    for (int i = 0; i < files.Count; i++)
                    {
                        if(isATL)
                        {
                            // With isATL set, an entry such as "a/b" contributes only "b", and an
                            // entry with no slash throws IndexOutOfRangeException, which this
                            // catch does not handle.
                            if (remotePath.Trim() == string.Format("{0}/{1}", remoteDir, files[i].Split('/')[1]).Trim())
                                return true;
                        }
                        else
                        {
                            if (remotePath.Trim() == string.Format("{0}/{1}", remoteDir, files[i]).Trim())
                                return true;
                        }
                    }
                }
                return false;
            }
            catch (WebException ex)
            {
                // Any FTP status other than 550 (file unavailable) is read as "the directory
                // exists". A failure with no FTP reply (host unreachable, timeout) goes to the caller.
                var response = (FtpWebResponse)ex.Response;
                if (response == null || response.StatusCode == FtpStatusCode.Undefined) throw;
                return response.StatusCode != FtpStatusCode.ActionNotTakenFileUnavailable;
            }
        }
        /// <summary>
        /// Deletes children depth-first. Files are removed with DeleteFtpFile, which logs failures
        /// and does not throw. Folders are emptied recursively and then removed.
        /// </summary>
        public void DeleteDirectoryRecursive(string folderUrl)
        {
            try
            {
                var ftpEntries = ListFtpDirectory(folderUrl);

                foreach (var entry in ftpEntries)
                {
                    // Skips "." and "..", because recursing into them would walk back up the tree.
                    if (entry == "." || entry == "..") continue;

                    string remotePath;
                    if (isATL)
                        remotePath = folderUrl.TrimEnd('/') + "/" + entry.Split('/')[1].Trim();
                    else
                        remotePath = folderUrl.TrimEnd('/') + "/" + entry;

                    // FtpFileExists is used as the file-or-folder test, so anything it does not
                    // recognise as a file is treated as a folder.
                    if (FtpFileExists(remotePath))
                    {
                        DeleteFtpFile(remotePath);
                        
                    }
                    else
                    {

                        // The child path has no trailing slash, so the recursive call already
                        // removes the child folder. The existence check stops a second
                        // RemoveDirectory on it, which would throw.
                        DeleteDirectoryRecursive(remotePath);
                        if (DirectoryExists(remotePath)) DeleteFtpFolder(remotePath);
                    }

                }

                // Only delete folder if it's not the root
                if (!folderUrl.EndsWith("/"))
                    DeleteFtpFolder(folderUrl);
            }
            catch (Exception ex)
            {
                // A failure is logged and passed on, so the caller knows entries may remain.
                Console.WriteLine("Delete failed: " + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Issues NLST on the folder and returns the raw non-blank lines untrimmed. A WebException
        /// (for example 550 on a missing folder) propagates to the caller.
        /// </summary>
        private List<string> ListFtpDirectory(string folderUrl)
        {
            var result = new List<string>();
            var request = CreateRequest(folderUrl, WebRequestMethods.Ftp.ListDirectory);

            using (var response = (FtpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(encoding)))  // "euc-kr"는 서버 설정에 따라 utf-8일 수도 있음
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    if (line != null && line.Trim().Length > 0)
                    {
                        result.Add(line);
                    }
                }
            }

            return result;
        }

        private bool FtpFileExists(string fileUrl)
        {
            try
            {
                var request = CreateRequest(fileUrl, WebRequestMethods.Ftp.ListDirectory);

                using (var response = (FtpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(encoding)))
                {
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine();
                        if (isATL && line.Contains("/")) line = line.Split('/')[1];

                        string expectedName = Path.GetFileName(fileUrl);
                        
                        if (line == expectedName)
                            return true;
                    }
                }
                return false;
            }
            catch (WebException)
            {
                // Every WebException, including a 550 on a missing path, reads as "not a file".
                return false;
            }
        }


        /// <summary>
        /// Failures are only logged and never thrown, so a recursive delete keeps going past files
        /// it could not remove.
        /// </summary>
        public void DeleteFtpFile(string ftpFileUrl)
        {
            try
            {
                Console.WriteLine("Trying to delete: " + ftpFileUrl);
                var request = CreateRequest(ftpFileUrl, WebRequestMethods.Ftp.DeleteFile);

                using (var response = (FtpWebResponse)request.GetResponse())
                {
                    Console.WriteLine("Delete Success: " + response.StatusDescription);
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    // 에러 코드나 설명을 자세히 출력
                    var resp = (FtpWebResponse)ex.Response;
                    Console.WriteLine("Delete Failed (FTP): " + resp.StatusDescription);
                }
                else
                {
                    Console.WriteLine("Delete Failed (Network): " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Unlike DeleteFtpFile, this throws on failure. DeleteDirectoryRecursive relies on that to
        /// abort when a folder cannot be removed.
        /// </summary>
        private void DeleteFtpFolder(string folderUrl)
        {
            var request = CreateRequest(folderUrl, WebRequestMethods.Ftp.RemoveDirectory);
            using (var response = (FtpWebResponse)request.GetResponse()) 
            {
                Console.WriteLine("Deleted folder: " + folderUrl);
            }
        }

        public void CreateDirectory(string remotePath)
        {
            var request = CreateRequest(remotePath, WebRequestMethods.Ftp.MakeDirectory);
            using (var response = (FtpWebResponse)request.GetResponse()) { }
        }

        

        /// <summary>
        /// The file is streamed in 8 KB chunks. The request stream must be disposed before
        /// GetResponse, which then waits for the server to confirm the transfer.
        /// </summary>
        public void UploadFile(string localFilePath, string remoteFilePath)
        {
            var request = CreateRequest(remoteFilePath, WebRequestMethods.Ftp.UploadFile);

            using (Stream requestStream = request.GetRequestStream())
            using (FileStream localFile = File.OpenRead(localFilePath))
            {
                byte[] buffer = new byte[8192];
                int bytesRead;
                while ((bytesRead = localFile.Read(buffer, 0, buffer.Length)) > 0)
                {
                    requestStream.Write(buffer, 0, bytesRead);
                }
            }

            using (var response = (FtpWebResponse)request.GetResponse()) { }
        }
        /// <summary>
        /// For each active port among the first MAX_PORT entries, finds the DLL protocol whose
        /// "DLL-" title matches sScanProtocol and uploads the matching local DLL. The ports array
        /// must hold at least MAX_PORT elements.
        /// </summary>
        public void UploadProtocol(Studio.Communication.PORT_STRUCT[] ports)
        {
            ArrayList list = Studio.Communication.FormConfigPort.LoadProtocolList();
            Studio.Communication.DLL_PROTOCOL_LIST dll;
            int MAX_PORT = Studio.Communication.FormConfigAllPort.MAX_PORT;
            for (int i = 0; i < MAX_PORT; i++)
            {
                if (!ports[i].bActiveFlag) continue;
                
                for (int j = 0; j < list.Count; j++)
                {
                    dll = (Studio.Communication.DLL_PROTOCOL_LIST)list[j];
                    if (dll.bProtocol == 1)	//DLL_Protocol
                    {
                        if (ports[i].sScanProtocol == "DLL-" + dll.title)
                        {
                            
                            // Example: a filename of "Abc.dll" becomes "SmartAbc.dll". It is read
                            // from C:\Sydetra.Smart\<programversion>\Protocol and written to
                            // <base>/SmartScada/Runtime/Protocol/SmartAbc.dll.
                            string dllName = "Smart" + dll.filename;
                            string remoteFilePath = "\\SmartScada\\Runtime\\Protocol";
                            remoteFilePath = this.ftpBaseUrl + remoteFilePath;
                            // Returns instead of continuing, so an empty version or a missing
                            // local DLL also stops processing for every later port.
                            if (programversion.Length == 0) return;
                            string programFolder = @"C:\Sydetra.Smart\" + programversion;
                            string revisedLocalFilePath = string.Format(@"{0}\Protocol\{1}", new object[]
                            {
                                    programFolder,
                                    dllName
                            });

                            // 경로 슬래시(\)를 URL용 슬래시(/)로 변환
                            // FTP는 역슬래시를 지원하지 않는 서버가 많습니다.
                            remoteFilePath = remoteFilePath.Replace(@"\", "/")+"/"+ dllName;
                            revisedLocalFilePath = revisedLocalFilePath.Replace(@"\", "/");
                            if (!File.Exists(revisedLocalFilePath))
                            {
                                MessageBox.Show("" + revisedLocalFilePath, "Dll File not exist");
                                return;
                            }

                            if (FtpFileExists(remoteFilePath))
                            {
                                // An existing remote DLL is not overwritten. The break leaves the
                                // protocol list and moves on to the next port.
                                break;
                            }
                            var request = CreateRequest(remoteFilePath, WebRequestMethods.Ftp.UploadFile);

                            using (Stream requestStream = request.GetRequestStream())
                            using (FileStream localFile = File.OpenRead(revisedLocalFilePath))
                            {
                                byte[] buffer = new byte[8192];
                                int bytesRead;
                                while ((bytesRead = localFile.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    requestStream.Write(buffer, 0, bytesRead);
                                }
                            }

                            using (var response = (FtpWebResponse)request.GetResponse()) { }
                            break;
                        }
                    }
                }
            }
            
        }
        
        /// <summary>
        /// Mirrors the local tree onto the server depth-first, creating each remote folder before
        /// its files are uploaded.
        /// </summary>
        public void UploadDirectory(string localDirPath, string remoteDirPath)
        {
            string[] files = Directory.GetFiles(localDirPath);
            string[] subDirs = Directory.GetDirectories(localDirPath);
           
            if (!DirectoryExists(remoteDirPath)) CreateDirectory(remoteDirPath);
            foreach (string file in files)
            {

                // Protocol 폴더는 복사하지 않음
                if (remoteDirPath.Contains("Runtime/Protocol")&&!this.bCopyProtocol) continue;

                FileInfo fi = new FileInfo(file);
                // Zero-length files are never uploaded.
                if (fi.Length == 0)
                {
                    Console.WriteLine("Skipping zero-byte file: " + file);
                    continue; // Skip zero-length files
                }
                string fileName = Path.GetFileName(file);
                string revisedLocalFilePath = file.Replace(@"\", "/");
                UploadFile(revisedLocalFilePath, remoteDirPath + "/" + fileName);
            }

            foreach (string subDir in subDirs)
            {
                // Protocol 폴더는 복사하지 않음
                if (remoteDirPath.Contains("Runtime/Protocol") && !this.bCopyProtocol) continue;
                string revisedLocalFilePath = subDir.Replace(@"\", "/");
                string dirName = Path.GetFileName(subDir);

                UploadDirectory(revisedLocalFilePath, remoteDirPath + "/" + dirName);
            }
        }

        /// <summary>
        /// Listing succeeds only if login and the path both work. The timeouts are cut to 20 s, and
        /// any exception, not only WebException, yields false.
        /// </summary>
        public bool CheckConnection(string remotePath)
        {
            var request = CreateRequest(remotePath, WebRequestMethods.Ftp.ListDirectory);
            request.Timeout = 20000;
            request.ReadWriteTimeout = 20000;

            try
            {
                using (var response = (FtpWebResponse)request.GetResponse())
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
