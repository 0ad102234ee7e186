/*
 * Fixtures for the task tests. TasksDevice prepares a signed-in device with a fresh data folder
 * and saved staff account, opens screens the way tiles do, and closes alerts. LocalServer runs a
 * loopback HTTP server that records each request and answers with a settable status and body.
 * Tests call Start before and Stop after, and hand tasks LocalServer's encrypted address.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Android.App;
using Android.OS;
using FenroLin.SQLiteTables;
using MimeRo.Droid;
using MimeRo.Models;
using MimeRo.Utils;
using Newtonsoft.Json;

namespace FenroLin.Tests
{
    /// <summary>A device after sign-in and sync (DESIGN §6): fresh data folder, tables, saved account.</summary>
    static class TasksDevice
    {
        public static EmployeeData Start()
        {
            MimeRo.Droid.Sqlite.Connection.Close();
            // This only points DataDir at a new folder rather than resetting the device.
            Device.DataDir = Path.Combine(Path.GetTempPath(), "fenrolin-tasks-" + Guid.NewGuid().ToString("N"));
            Device.IsConnected = true;
            new TablesStructure().Create();
            // ADStatus 1 makes this a signed-in staff account; tests reuse FenroLinId 7 in their
            // inputs.
            var e = new EmployeeData
            {
                EmpId = "1001", EmpName = "Asha Rao", EmpDept = "IT", EmpEmailId = "asha@corp-two.example", EmpNTId = "asha",
                EmpDesignation = "Engineer", EmpCity = "Pune", EmpCountry = "IN", UserToken = "tok", FenroLinKey = "key",
                RegisterdDate = "2026-01-01", Domain = "CORP", EmpPwd = Crypto.SimpleEncryptWithPassword("secret"),
                SafeTraxAuthToken = "", SaveSafeTraxAuthResponse = "", FenroLinId = 7, DeviceId = 3, ADStatus = 1, IsEmployee = 1, Level = "L5"
            };
            Assert.True(CredentialsStoreImplementation.SaveAccount(e));
            // After the reset, GetInstance returns the account as read back from the store.
            EmployeeData.ResetInstance();
            return EmployeeData.GetInstance();
        }

        /// <summary>Opens a screen as a tile does, with the tile as its SSModel extra.</summary>
        public static Activity Open<T>(SelfServe ss = null) where T : Activity
        {
            var extras = new Bundle();
            // Without a tile, no SSModel extra is added.
            if (ss != null)
                extras.PutString("SSModel", JsonConvert.SerializeObject(ss));
            return Assert.IsType<T>(Device.Launch(typeof(CustomApplication), typeof(T), extras: extras));
        }

        /// <summary>The alert in front holds the message as a line of its own; OK closes it.</summary>
        public static void Alert(string message)
        {
            // The dialog renders each message line indented by two spaces, so matching the indent
            // and the line end checks the whole line rather than a fragment.
            Assert.Contains("  " + message + Environment.NewLine, Device.Screen());
            Device.PressDialogButton("OK");
        }

        public static void Stop()
        {
            // Restores connectivity a test may have switched off, then drops the connection and
            // the cached account.
            Device.IsConnected = true;
            MimeRo.Droid.Sqlite.Connection.Close();
            EmployeeData.ResetInstance();
        }
    }

    /// <summary>A server on 127.0.0.1 answering every request with the status and body it is given.</summary>
    sealed class LocalServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public string Address { get; }
        /// <summary>
        /// Status and Reply are read for each request, so a test can change them between calls; the
        /// default body is the JSON null literal.
        /// </summary>
        public int Status = 200;
        public string Reply = "null";
        /// <summary>
        /// Each request's method, content type, body, and path with query; it is locked while
        /// entries are added because requests are served on another thread.
        /// </summary>
        public List<(string Method, string ContentType, string Body, string Path)> Requests = new();

        public LocalServer()
        {
            // Port 0 lets the system choose a free loopback port; the probe is stopped so
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Address = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(Address);
            listener.Start();
            // Serve runs unawaited and ends when the listener closes.
            _ = Serve();
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                // GetContextAsync throws once the listener is closed, which ends the loop.
                try { c = await listener.GetContextAsync(); } catch { return; }
                using (var r = new StreamReader(c.Request.InputStream, c.Request.ContentEncoding))
                    lock (Requests) Requests.Add((c.Request.HttpMethod, c.Request.ContentType, r.ReadToEnd(), c.Request.Url.PathAndQuery));
                c.Response.StatusCode = Status;
                var bytes = Encoding.UTF8.GetBytes(Reply);
                c.Response.OutputStream.Write(bytes);
                c.Response.Close();
            }
        }

        /// <summary>The address and path, encrypted as the app keeps its addresses.</summary>
        public string Encrypted(string path = "") => Crypto.SimpleEncryptWithPassword(Address + path);

        /// <summary>
        /// Closing the listener makes the pending GetContextAsync throw, ending Serve.
        /// </summary>
        public void Dispose() => listener.Close();
    }
}
