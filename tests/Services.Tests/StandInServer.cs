/*
 * Starts the outside web services for the test run and stops them when the run ends. StandInServer
 * writes an nginx config into a fresh temp directory, then starts fastcgi-mono-server4 and nginx.
 * It polls the FileStore WSDL until the site answers. The StandIn collection definition shares one
 * instance across every test class that names it. TestUser supplies the signed-in identity and
 * sets up a minimal HttpContext, restoring the client configuration that Mono's System.Web
 * displaces.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Web;
using NORSATIX.Isor.Common.Utils.Interfaces;
using Xunit;

namespace Services.Tests
{
	/// <summary>
	/// Serves the stand-in outside servers (stubs/ServicesStandIn) the way the portal is served: fastcgi-mono-server4 behind
	/// nginx, on 127.0.0.1 at the port of the service URLs in app.config (FastCGI 1000 above it); stopped when the tests end.
	/// Kz.Tests serves its own copy through this file too.
	/// </summary>
	public sealed class StandInServer : IDisposable
	{
		/// <summary>
		/// The port comes from the FileStore service URL in app.config. For example, a URL on port
		/// 8080 gives FastCGI port 9080.
		/// </summary>
		public static readonly int HttpPort = new Uri(ConfigurationManager.AppSettings["Common_FileStore_WebService_Url"]).Port;
		private static readonly int FastCgiPort = HttpPort + 1000;
		private readonly Process mono;
		private readonly Process nginx;
		private readonly string runDir;

		public StandInServer()
		{
			string root = RepoRoot();
			string webRoot = Path.Combine(root, "stubs", "ServicesStandIn");
			// A GUID-named directory keeps the config, pid, logs and nginx temp paths of each run
			// apart. It is deleted in Dispose.
			runDir = Path.Combine(Path.GetTempPath(), "isor-standin-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(runDir);
			string conf = Path.Combine(runDir, "nginx.conf");
			// In string.Format, doubled braces are literal nginx braces. {0} is the run directory,
			// {1} the HTTP port, {2} the web root and {3} the FastCGI port. "daemon off" keeps
			// nginx in the foreground, so the returned Process is nginx itself and Dispose can
			// stop it.
			File.WriteAllText(conf, string.Format(@"worker_processes 1;
daemon off;
pid {0}/nginx.pid;
error_log {0}/nginx-error.log;
events {{ worker_connections 64; }}
http {{
    access_log off;
    client_body_temp_path {0}/body;
    fastcgi_temp_path {0}/fastcgi;
    proxy_temp_path {0}/proxy;
    uwsgi_temp_path {0}/uwsgi;
    scgi_temp_path {0}/scgi;
    client_max_body_size 50m;
    server {{
        listen 127.0.0.1:{1};
        root {2};
        location / {{
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME $document_root$fastcgi_script_name;
            fastcgi_param PATH_INFO """";
            fastcgi_pass 127.0.0.1:{3};
        }}
    }}
}}
", runDir, HttpPort, webRoot, FastCgiPort));
			// Mono is started first so the FastCGI socket nginx forwards to is being brought up
			// before requests arrive.
			mono = Start("fastcgi-mono-server4", "/applications=/:" + webRoot + "/ /socket=tcp:127.0.0.1:" + FastCgiPort);
			nginx = Start("nginx", "-c " + conf);
			WaitUntilServing();
		}

		private static Process Start(string file, string args)
		{
			// Output and error are redirected so the servers do not write into the test output.
			ProcessStartInfo psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			Process p = Process.Start(psi);
			// The empty handlers, together with BeginOutputReadLine and BeginErrorReadLine, keep
			// draining both pipes, so a child process never blocks on a full pipe buffer.
			p.OutputDataReceived += (s, e) => { };
			p.ErrorDataReceived += (s, e) => { };
			p.BeginOutputReadLine();
			p.BeginErrorReadLine();
			return p;
		}

		private void WaitUntilServing()
		{
			// Polling runs every 500 ms. A WebException is retried until 90 seconds have passed
			// and is rethrown after that. A response containing "definitions" ends the wait.
			DateTime until = DateTime.Now.AddSeconds(90);
			while (true)
			{
				try
				{
					using (WebClient wc = new WebClient())
						if (wc.DownloadString("http://127.0.0.1:" + HttpPort + "/FileStore.asmx?wsdl").Contains("definitions"))
							return;
				}
				catch (WebException)
				{
					if (DateTime.Now > until) throw;
				}
				Thread.Sleep(500);
			}
		}

		public static string Root => RepoRoot();

		/// <summary>
		/// Walks up from the test binaries' directory to the first ancestor that contains
		/// stubs/ServicesStandIn/web.config. It throws if the file system root is passed without
		/// finding one.
		/// </summary>
		private static string RepoRoot()
		{
			DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (d != null && !File.Exists(Path.Combine(d.FullName, "stubs", "ServicesStandIn", "web.config")))
				d = d.Parent;
			if (d == null) throw new InvalidOperationException("stubs/ServicesStandIn not found above " + AppDomain.CurrentDomain.BaseDirectory);
			return d.FullName;
		}

		public void Dispose()
		{
			// nginx is stopped before mono so it stops forwarding to the FastCGI server first. A
			// process that does not exit within 10 seconds of TERM is killed.
			foreach (Process p in new[] { nginx, mono })
			{
				try
				{
					// TERM lets nginx stop its worker too
					Process.Start("kill", "-TERM " + p.Id).WaitForExit();
					if (!p.WaitForExit(10000)) p.Kill();
				}
				catch (InvalidOperationException) { }
			}
			// An IOException while deleting the run directory is ignored, so cleanup never fails
			// the test run.
			try { Directory.Delete(runDir, true); } catch (IOException) { }
		}
	}

	/// <summary>
	/// xUnit creates a single StandInServer for this collection, before the first of its tests, and
	/// disposes it after the last. Tests in one collection do not run in parallel with each other.
	/// </summary>
	[CollectionDefinition("StandIn")]
	public class StandInCollection : ICollectionFixture<StandInServer>
	{
	}

	/// <summary>Signed-in user of the tests: the seeded portal user.</summary>
	public class TestUser : IUserIdentity
	{
		/// <summary>
		/// The values match the seeded portal user. Tests expect "isor" in CREATEDBY and
		/// LASTLYEDITEDBY columns written on this user's behalf.
		/// </summary>
		public int IdUser { get { return 1; } }
		public string ShortName { get { return "isor"; } }
		public string Name { get { return "Uživatel Portál"; } }

		/// <summary>
		/// The static field forces InitWeb to run once, the first time TestUser's statics are
		/// touched, before EnsureHttpContext builds a context.
		/// </summary>
		private static readonly object webInit = InitWeb();

		/// <summary>
		/// A request context for the code's HttpContext.Current.Cache. Mono's System.Web, once started outside a web
		/// server, takes over ConfigurationManager and finds no settings there: the client configuration is put back.
		/// </summary>
		private static object InitWeb()
		{
			FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
			object client = configSystem.GetValue(null);
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// HttpRuntime reads these AppDomain values for its application path and virtual path.
			// Here they point at the test binaries' directory and "/".
			AppDomain.CurrentDomain.SetData(".appPath", dir);
			AppDomain.CurrentDomain.SetData(".appVPath", "/");
			AppDomain.CurrentDomain.SetData(".hostingVirtualPath", "/");
			AppDomain.CurrentDomain.SetData(".hostingInstallDir", dir);
			// Touching HttpRuntime.Cache starts the web runtime. The key removed here is
			// arbitrary.
			HttpRuntime.Cache.Remove("Services.Tests");
			configSystem.SetValue(null, client);
			return client;
		}

		public static void EnsureHttpContext()
		{
			if (webInit != null && HttpContext.Current == null)
				HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
		}
	}
}
