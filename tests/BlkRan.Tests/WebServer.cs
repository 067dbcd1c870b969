/*
 * Starts a local Python HTTP server for the web tests and sets up a separate AppDomain whose
 * configuration points the program at that server. The constructor makes a temp work folder
 * containing an update folder, walks up from the test binaries to find server.py, and starts it on
 * port 0. It reads the base URL from the first line the server prints. That URL is added as
 * WebServerBase to a copy of this assembly's config, and the new domain uses the copy. Runners
 * from NewRunner live in that one domain; Dispose unloads it, stops the server, and deletes the
 * work folder and the test registry key.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;

namespace BlkRan.Tests
{
    // Starts stubs/server/server.py on a free loopback port with its own update folder. The program's
    // classes run in an AppDomain whose .config carries WebServerBase (as BlkRan.exe.config does), so
    // clsWEB reaches that server.
    public class WebServerFixture : IDisposable
    {
        public readonly string szWorkFolder;
        public readonly string szUpdateFolder;
        private readonly Process procServer;
        private readonly AppDomain domWeb;

        public WebServerFixture()
        {
            szWorkFolder = Path.Combine(Path.GetTempPath(), "blkran-web-" + Guid.NewGuid().ToString("N"));
            szUpdateFolder = Path.Combine(szWorkFolder, "update");
            Directory.CreateDirectory(szUpdateFolder);

            string szDir = AppDomain.CurrentDomain.BaseDirectory;
            while (File.Exists(Path.Combine(szDir, "stubs", "server", "server.py")) == false)
            {
                szDir = Path.GetDirectoryName(szDir.TrimEnd(Path.DirectorySeparatorChar));
            }
            ProcessStartInfo psi = new ProcessStartInfo("python3",
                "\"" + Path.Combine(szDir, "stubs", "server", "server.py") + "\" --port 0 --update \"" + szUpdateFolder + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            procServer = Process.Start(psi);
            string szLine = procServer.StandardOutput.ReadLine();
            string szBase = szLine.Substring(szLine.IndexOf("http://"));

            string szOwnConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XDocument doc = File.Exists(szOwnConfig) ? XDocument.Load(szOwnConfig) : new XDocument(new XElement("configuration"));
            // Without a config file, a bare configuration root is created, so the setting is added
            // either way.
            doc.Root.AddFirst(new XElement("appSettings",
                new XElement("add", new XAttribute("key", "WebServerBase"), new XAttribute("value", szBase))));
            string szConfig = Path.Combine(szWorkFolder, "web.config");
            doc.Save(szConfig);

            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            setup.ConfigurationFile = szConfig;
            // The domain keeps the same application base, so the test and program assemblies load
            // there, but it reads the edited config.
            domWeb = AppDomain.CreateDomain("web", null, setup);
        }

        public WebRunner NewRunner(string szName)
        {
            WebRunner runner = Create<WebRunner>();
            runner.Setup(Path.Combine(szWorkFolder, szName));
            return runner;
        }

        /// <summary>A new T (of this assembly) living in the fixture's AppDomain.</summary>
        public T Create<T>() where T : MarshalByRefObject
        {
            // CreateInstanceAndUnwrap builds the object in the other domain and returns a proxy,
            // so its calls run against that domain's statics.
            return (T)domWeb.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        public void Dispose()
        {
            AppDomain.Unload(domWeb);
            // The server is killed and waited for before the work folder is deleted.
            procServer.Kill();
            procServer.WaitForExit();
            Directory.Delete(szWorkFolder, true);
            // Passing false means no exception if the key is absent. WebRunner.Setup points the
            // program's registry key at this path.
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\dalmeTix\\BlkRan.Tests", false);
        }
    }
}
