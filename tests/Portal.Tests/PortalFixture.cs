using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Xunit;

namespace Portal.Tests
{
    /// <summary>
    /// Starts the portal as the README's ./start does (the build and db/setup are already done by then:
    /// ISOR_SKIP_BUILD=1, ISOR_SKIP_DB=1) and stops it with `bash start stop` after the last test of the
    /// "Portal" collection. Test classes: [Collection("Portal")], constructor parameter PortalFixture.
    /// </summary>
    public class PortalFixture : IDisposable
    {
        public const string DefaultBaseUrl = "http://127.0.0.1:8080/";

        private readonly Process process;

        /// <summary>Address of the portal, ending with a slash.</summary>
        public string BaseUrl { get; private set; }

        /// <summary>The repository's root folder (holds ./start and web/).</summary>
        public string RepoRoot { get; private set; }

        public PortalFixture()
        {
            BaseUrl = DefaultBaseUrl;
            RepoRoot = FindRepoRoot();
            process = Start("start", true);
            DateTime deadline = DateTime.Now.AddSeconds(120);
            int status;
            while ((status = Get("Scripts/isor.js").StatusCode) == 0 || status == 502)
            {
                if (process.HasExited || DateTime.Now > deadline)
                    throw new InvalidOperationException("The portal did not start (see /tmp/isor-portal/*.log).");
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// GET of an address below BaseUrl; user (optional) is sent as the request's signed-in user
        /// (HTTP basic authentication). Redirects are not followed. StatusCode 0: no answer.
        /// </summary>
        public PortalResponse Get(string relativeUrl, string user = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUrl + relativeUrl);
            request.AllowAutoRedirect = false;
            request.Timeout = 120000;
            if (user != null)
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":x"));
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    return Read(response);
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response == null)
                    return new PortalResponse();
                using (response)
                    return Read(response);
            }
        }

        /// <summary>Runs sql in the portal's database with psql; options are psql's (e.g. "-v id=5" for :id, "-f file").</summary>
        public static void Psql(string sql, string options)
        {
            ProcessStartInfo info = new ProcessStartInfo("psql", "-h localhost -U isor -d isor -q -v ON_ERROR_STOP=1 " + options);
            info.EnvironmentVariables["PGPASSWORD"] = "isor";
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardError = true;
            using (Process p = Process.Start(info))
            {
                p.StandardInput.WriteLine(sql);
                p.StandardInput.Close();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException(error);
            }
        }

        public void Dispose()
        {
            Start("start stop", false).WaitForExit(30000);
            process.WaitForExit(30000);
        }

        private static PortalResponse Read(HttpWebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return new PortalResponse
                {
                    StatusCode = (int)response.StatusCode,
                    Location = response.Headers[HttpResponseHeader.Location],
                    Body = reader.ReadToEnd()
                };
            }
        }

        private Process Start(string arguments, bool skipSetup)
        {
            ProcessStartInfo info = new ProcessStartInfo("bash", arguments);
            info.WorkingDirectory = RepoRoot;
            info.UseShellExecute = false;
            if (skipSetup)
            {
                info.EnvironmentVariables["ISOR_SKIP_BUILD"] = "1";
                info.EnvironmentVariables["ISOR_SKIP_DB"] = "1";
            }
            return Process.Start(info);
        }

        private static string FindRepoRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(typeof(PortalFixture).Assembly.Location));
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "start")))
                dir = dir.Parent;
            if (dir == null)
                throw new InvalidOperationException("The repository root (with ./start) was not found.");
            return dir.FullName;
        }
    }

    public class PortalResponse
    {
        public int StatusCode { get; set; }
        public string Location { get; set; }
        public string Body { get; set; }
    }

    [CollectionDefinition("Portal")]
    public class PortalCollection : ICollectionFixture<PortalFixture>
    {
    }
}
