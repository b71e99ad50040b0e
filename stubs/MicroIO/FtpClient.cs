// Stands in for the MicroIO library's FTP client, which can't be had: the same calls, done with
// the framework's FtpWebRequest and ZipFile.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;

namespace MicroIO
{
    public class Result
    {
        public Result(string error)
        {
            NotOk = error != null;
            Message = error;
        }

        public bool NotOk { get; private set; }
        public string Message { get; private set; }
    }
}

namespace MicroIO.Network.Ftp
{
    public class FtpClient
    {
        private readonly string _Address;
        private readonly NetworkCredential _Credentials;

        /// <summary>
        /// server may be a host, host:port or an ftp:// address.
        /// </summary>
        public FtpClient(string server, string user, string password)
        {
            server = server.Trim();
            if (!server.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase))
                server = "ftp://" + server;
            _Address = server.TrimEnd('/') + "/";
            _Credentials = new NetworkCredential(user, password);
        }

        /// <summary>
        /// Logs in to the server.
        /// </summary>
        public Result Check()
        {
            return Run(delegate { Request(_Address, WebRequestMethods.Ftp.PrintWorkingDirectory).GetResponse().Close(); });
        }

        /// <summary>
        /// Compresses the file at path into a zip beside it, named as the file with the extension .zip.
        /// </summary>
        public Result Zip(string path)
        {
            return Run(delegate
            {
                File.Delete(ZipPath(path));
                using (ZipArchive archive = ZipFile.Open(ZipPath(path), ZipArchiveMode.Create))
                    archive.CreateEntryFromFile(path, Path.GetFileName(path));
            });
        }

        /// <summary>
        /// Sends the zip that Zip(path) made.
        /// </summary>
        public Result Upload(string path)
        {
            return Run(delegate
            {
                FtpWebRequest request = Request(_Address + Uri.EscapeDataString(Path.GetFileName(ZipPath(path))), WebRequestMethods.Ftp.UploadFile);
                using (FileStream source = File.OpenRead(ZipPath(path)))
                using (Stream target = request.GetRequestStream())
                    source.CopyTo(target);
                request.GetResponse().Close();
            });
        }

        /// <summary>
        /// Extracts the file from the zip at path beside it and returns the extracted file's path.
        /// </summary>
        public string UnZip(string path)
        {
            using (ZipArchive archive = ZipFile.OpenRead(path))
            {
                ZipArchiveEntry entry = archive.Entries[0];
                string target = Path.Combine(Path.GetDirectoryName(path), entry.Name);
                entry.ExtractToFile(target, true);
                return target;
            }
        }

        private static string ZipPath(string path)
        {
            return Path.ChangeExtension(path, "zip");
        }

        private FtpWebRequest Request(string address, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(address);
            request.Method = method;
            request.Credentials = _Credentials;
            return request;
        }

        private static Result Run(Action action)
        {
            try
            {
                action();
                return new Result(null);
            }
            catch (WebException ex)
            {
                // The server's own reply, such as "530 Login incorrect.", when it gave one.
                FtpWebResponse response = ex.Response as FtpWebResponse;
                return new Result(((response != null ? response.StatusDescription : null) ?? ex.Message).Trim());
            }
            catch (Exception ex)
            {
                return new Result(ex.Message);
            }
        }
    }
}
