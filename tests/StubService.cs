/*
 * Prepares what the Form1 tests run against: a private copy of stubs/data.json, a Python server
 * from stubs/server.py serving that copy on a free loopback port, its certificate added through
 * cert-sync, and registry values holding the account, list, field and host settings for that port.
 * The constructor takes these steps in order and waits until the server accepts connections or
 * about ten seconds pass. Data, Account and Contact re-read the file on every call, so they
 * reflect whatever has been written since. Dispose kills the server and deletes the copy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web.Script.Serialization;
using Microsoft.Win32;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Runs the services' stand-in (stubs/server.py) on a free port over a copy of its
    /// data, trusts its certificate and writes the registry settings that point Form1 at it.
    /// </summary>
    public sealed class StubService : IDisposable
    {
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        readonly Process server;
        public readonly string DataFile = Path.GetTempFileName();
        public readonly int Port;
        public const string FieldID = "30";

        public StubService()
        {
            File.Copy(Path.Combine(Root, "stubs/data.json"), DataFile, true);
            // Binding port 0 lets the system pick a free port. The listener is then stopped so the
            // server can bind that same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = Start("python3", Path.Combine(Root, "stubs/server.py") + " " + Port + " " + DataFile);
            // Polls up to 100 times, 100 ms apart. If the server never answers, construction still
            // goes on without an error.
            for (int i = 0; i < 100 && !Listening(); i++)
                Thread.Sleep(100);
            Start("cert-sync", "--user " + Path.Combine(Root, "stubs/cert.pem")).WaitForExit();
            var account = Account;
            RegistryKey reg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\JalviLin\\");
            reg.SetValue("SiteID", account["user"]);
            reg.SetValue("PWD", account["password"]);
            reg.SetValue("MLID", account["mlid"]);
            reg.SetValue("FieldID", FieldID);
            reg.SetValue("ApiHost", "localhost:" + Port);
            reg.SetValue("WebSite", "localhost:" + Port);
            reg.Close();
        }

        public Dictionary<string, object> Data
        {
            get { return (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(File.ReadAllText(DataFile)); }
        }

        public Dictionary<string, object> Account
        {
            get { return (Dictionary<string, object>)Data["account"]; }
        }

        public Dictionary<string, object> Contact(string email)
        {
            foreach (Dictionary<string, object> contact in (object[])Data["contacts"])
                if (string.Equals((string)contact["email"], email, StringComparison.OrdinalIgnoreCase))
                    return contact;
            // Email matching ignores case, and no match throws ArgumentException.
            throw new ArgumentException("no contact " + email);
        }

        static Process Start(string file, string arguments)
        {
            // Output and error are redirected and read asynchronously, so the process cannot block
            // on a full pipe.
            var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        bool Listening()
        {
            try
            {
                using (new TcpClient("127.0.0.1", Port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            server.Kill();
            File.Delete(DataFile);
        }
    }
}
