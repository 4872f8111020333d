using NORSATIX.Isor.Common.Services.FileStoreService;
using System;
using System.Configuration;
using System.Web;

namespace NORSATIX.Isor.Common.Services
{
    /// <summary>
    /// Static wrappers around the file-store web service; each call builds a fresh, configured
    /// proxy.
    /// </summary>
    public class FileStore
    {
        /// <summary>
        /// Vraci FileStoreService.
        /// </summary>
        private static FileStoreService.FileStoreService GetFileStoreService()
        {
            FileStoreService.FileStoreService service = new FileStoreService.FileStoreService();

            // Timeout is in milliseconds, so 1000000 allows roughly 16.7 minutes per call, for
            // large files.
            service.Timeout = 1000000;

            service.Url = ConfigurationManager.AppSettings["Common_FileStore_WebService_Url"];

            // With the development flag set, the proxy sends no credentials, no security policy
            // and no MTOM.
            if (ConfigurationManager.AppSettings["Vyvoj"] == "true")
            {
                // rezim Vyvoj - neuvazujeme Authorization a MTOM
                return service;
            }

            // druha moznost overovacich dat - username a password pro uziti ve web service
            string username = ConfigurationManager.AppSettings["Common_FileStore_WebService_Username"];
            string password = ConfigurationManager.AppSettings["Common_FileStore_WebService_Password"];

            // The password goes in plain text inside the token, so the policy below requires the
            // transport itself to carry the request.
            Microsoft.Web.Services3.Security.Tokens.UsernameToken token = new Microsoft.Web.Services3.Security.Tokens.UsernameToken(
                                                                                username, password,
                                                                                Microsoft.Web.Services3.Security.Tokens.PasswordOption.SendPlainText);
            service.SetClientCredential(token);

            Microsoft.Web.Services3.Design.Policy policy = new Microsoft.Web.Services3.Design.Policy();

            policy.Assertions.Add(new Microsoft.Web.Services3.Design.UsernameOverTransportAssertion());

            service.SetPolicy(policy);

            // povolit MTOM
            service.RequireMtom = true;

            return service;
        }

        /// <summary>
        /// Throws with the service's status code and messages when the delete is not confirmed as
        /// OK.
        /// </summary>
        public static void DeleteFile(int IdFile)
        {
            // vytvorime instanci FileStoreService
            FileStoreService.FileStoreService service = GetFileStoreService();

            // zavolame FileStoreService
            Status status = service.DeleteFile(IdFile);

            // kontrola na chybu ve FileStoreService
            if (status.Code != StatusCode.OK)
                throw new Exception(GetStatusMessage(status));
        }

        public static int SaveFile(HttpPostedFile PostedFile)
        {
            if (PostedFile == null)
            {
                throw new NullReferenceException("Posted file is null!");
            }

            // The cast limits uploads to int.MaxValue bytes; a single Read call is assumed to fill
            // the whole buffer.
            int length = (int)PostedFile.InputStream.Length;
            byte[] content = new byte[length];

            PostedFile.InputStream.Read(content, 0, length);

            return SaveFile(content, PostedFile.FileName, PostedFile.ContentType);
        }

        /// <summary>
        /// Ulozi soubor do File store.
        /// </summary>
        /// <param name="Bytes">Obsah souboru</param>
        /// <param name="FileName">Jmeno souboru</param>
        /// <param name="ContentType">Mime type souboru</param>
        /// <returns>File store file id.</returns>
        public static int SaveFile(byte[] Bytes, string FileName, string ContentType)
        {
            // Returns 0 without calling the service when Bytes is null or FileName is empty;
            // otherwise any result other than a positive id throws.
            int fileId = 0;

            // pokud je pouzit mtom tak se jedna o attachment, pokud neni pouzit mtom tak se content posila jako base 64 hodnota
            if (Bytes != null && !String.IsNullOrEmpty(FileName))
            {
                // ************** --> ulozime hlavni dokument v dokumentovem archivu pomoci FileStore

                // priprava objektu
                global::NORSATIX.Isor.Common.Services.FileStoreService.File file = new NORSATIX.Isor.Common.Services.FileStoreService.File();
                file.Content = Bytes;
                FileHeader fileHeader = new FileHeader();

                // The header length is taken from the array, not the client-declared size.
                fileHeader.ContentLength = Bytes.Length;
                fileHeader.ContentType = ContentType;
                fileHeader.Filename = FileName;

                file.FileHeader = fileHeader;

                // vytvorime instanci FileStoreService
                FileStoreService.FileStoreService service = GetFileStoreService();

                // zavolame FileStoreService
                Status status = service.SaveFile(file, out fileId);

                // kontrola na chybu ve FileStoreService
                if (status.Code != StatusCode.OK || fileId <= 0)
                    throw new Exception("SaveFile in FileStore failed: " + GetStatusMessage(status));
            }

            return fileId;
        }

        /// <summary>
        /// Vrati chybovou hlasku.
        /// </summary>
        /// <param name="aStatus">Calback stav.</param>
        private static string GetStatusMessage(Status aStatus)
        {
            // zkontrolujeme zda webova sluzba nevratila chybu
            string ret = "";
            // The message is the status code, when not OK, followed by every non-null message
            // text, joined with " - ".
            if (aStatus.Code != StatusCode.OK)
            {
                ret = aStatus.Code.ToString();
            }
            if (aStatus.Message != null)
            {
                foreach (FileStoreService.Message message in aStatus.Message)
                {
                    if (message.Value != null)
                    {
                        if (ret != string.Empty)
                            ret += " - ";
                        ret += message.Value;
                    }
                }
            }
            return ret;
        }

        public static byte[] GetFileContent(int IdFileStore)
        {
            // vytvorime instanci FileStoreService
            FileStoreService.FileStoreService service = GetFileStoreService();

            byte[] file;

            // zavolame FileStoreService
            Status status = service.GetFileContent(IdFileStore, out file);
            // Only an OK status returns content; anything else throws with the built message.
            if (status.Code == StatusCode.OK)
                return file;

            throw new Exception(GetStatusMessage(status));
        }

        /// <summary>
        /// Vraci FileStore jako byte[]
        /// </summary>
        public static bool GetFile(int IdFileStore, out string FileName, out int ContentLength, out string ContentType, out byte[] File, out string ErrorMsg)
        {
            try
            {
                // vytvorime instanci FileStoreService
                FileStoreService.FileStoreService service = GetFileStoreService();

                global::NORSATIX.Isor.Common.Services.FileStoreService.File file;

                // zavolame FileStoreService
                Status status = service.GetFile(IdFileStore, out file);

                // ErrorMsg is filled even on success, holding any informational messages the
                // service returned.
                ErrorMsg = GetStatusMessage(status);

                // If the service returns no file object on failure, this throws and the catch
                // reports the exception text instead of the status.
                FileName = file.FileHeader.Filename;
                ContentLength = file.FileHeader.ContentLength;
                ContentType = file.FileHeader.ContentType;

                File = file.Content;

                // The out values are set before the status check, so on a non-OK status they can
                // still hold whatever the service returned.
                if (status.Code == StatusCode.OK)
                    return true;

                return false;
            }
            catch (Exception e)
            {
                // zachytime chyby a pujde to na strance poznat v promenne ErrorMsg
                ErrorMsg = e.Message;
                // On exception every output is reset, so callers see empty name, zero length and
                // null content.
                FileName = "";
                ContentLength = 0;
                ContentType = "";
                File = null;
                return false;
            }
        }

        /// <summary>
        /// Vraci FileStoreHeader
        /// </summary>
        public static bool GetFileHeader(int IdFileStore, out string FileName, out int ContentLength, out string ContentType, out string ErrorMsg)
        {
            try
            {
                // vytvorime instanci FileStoreService
                FileStoreService.FileStoreService service = GetFileStoreService();

                FileHeader fileHeader;

                // zabolame FileStoreService
                Status status = service.GetFileHeader(IdFileStore, out fileHeader);

                ErrorMsg = GetStatusMessage(status);

                // A null header on failure throws here and falls to the catch, which returns the
                // exception message.
                FileName = fileHeader.Filename;
                ContentLength = fileHeader.ContentLength;
                ContentType = fileHeader.ContentType;

                if (status.Code == StatusCode.OK)
                    return true;

                return false;
            }
            catch (Exception e)
            {
                // zachytime chyby a pujde to na strance poznat v promenne ErrorMsg
                ErrorMsg = e.Message;
                FileName = "";
                ContentLength = 0;
                ContentType = "";
                return false;
            }
        }
    }
}
