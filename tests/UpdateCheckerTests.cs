/*
 * Runs UpdateChecker against a local UpdateServer. The server serves update.xml with a chosen
 * version and a firmware binary, and answers 404 for anything else. The checks are asynchronous
 * and report through events, so each test polls with Ui.WaitFor, which pumps messages while it
 * waits. The tests then check the event type, IsNewVersion, the manifest path, the firmware bytes,
 * and which dialog button starts the update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CyraTro.Core;
using CyraTro.Updater;
using Xunit;

/// <summary>
/// The update server as the test runs it: static files over HTTP/1.0 on 127.0.0.1, like
/// python3 -m http.server, each request answered on its own thread and its connection closed.
/// </summary>
class UpdateServer : IDisposable
{
    /// <summary>
    /// Port 0 lets the system choose a free port. Url is then built from the port actually bound.
    /// </summary>
    readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
    readonly Dictionary<string, byte[]> m_files = new Dictionary<string, byte[]>();
    public readonly string Url;

    public static int FreePort()
    {
        // The port is taken and released at once, so nothing listens on it afterwards. The
        // unreachable-server test relies on this.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public UpdateServer(string version)
    {
        // The expected manifest path is Url + "/md1/" + version + "/manifest.xml", built from this
        // Directory attribute.
        m_files["/update.xml"] = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><Update><Software Version=\"" + version + "\" Directory=\"md1\"/></Update>");
        m_files["/md1/fw_update.cs_cz.binary"] = new byte[] { 1, 2, 3, 4, 5 };
        m_listener.Start();
        Url = "http://127.0.0.1:" + ((IPEndPoint)m_listener.LocalEndpoint).Port;
        // It runs as a background thread so it cannot keep the test process alive.
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        while (true)
        {
            TcpClient client;
            // Dispose stops the listener, which makes AcceptTcpClient throw and ends this loop.
            try { client = m_listener.AcceptTcpClient(); } catch (Exception) { return; }
            new Thread(() => Answer(client)) { IsBackground = true }.Start();
        }
    }

    void Answer(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            var request = new StreamReader(stream);
            // The path is the second token of a request line such as "GET /update.xml HTTP/1.1".
            // Query strings are not stripped.
            string path = request.ReadLine().Split(' ')[1];
            // The headers are skipped up to the blank line that ends them. Only the path matters.
            while (request.ReadLine() != "") { }
            byte[] body;
            bool found = m_files.TryGetValue(path, out body);
            // An unknown path gets a 404 with Content-Length 0. Disposing client and stream then
            // closes the connection.
            byte[] head = Encoding.ASCII.GetBytes((found ? "HTTP/1.0 200 OK" : "HTTP/1.0 404 Not Found") + "\r\nContent-Length: " + (found ? body.Length : 0) + "\r\n\r\n");
            stream.Write(head, 0, head.Length);
            if (found)
                stream.Write(body, 0, body.Length);
        }
    }

    public void Dispose()
    {
        m_listener.Stop();
    }
}

public class UpdateCheckerTests
{
    static UpdateChecker Checker(string url, bool updateSw)
    {
        return new UpdateChecker(url, "update.xml", new Version(1, 0, 0, 0), updateSw, new TranslatorObject("tt_NONE"), new ToolTip());
    }

    [Theory]
    [InlineData("2.0.1.0", true)]
    [InlineData("0.9.0.0", false)]
    public void SoftwareCheckComparesTheServerVersion(string version, bool newer)
    {
        using (var server = new UpdateServer(version))
        {
            UpdateChecker checker = Checker(server.Url, true);
            UpdaterEventArgs done = null;
            checker.OnUpdateCheckDone += (s, e) => done = (UpdaterEventArgs)e;
            checker.CheckSwNewUpdateAsync();

            // WaitFor gives up after ten seconds and returns false, which fails the assertion
            // instead of hanging.
            Assert.True(Ui.WaitFor(() => done != null));
            Assert.Equal("SW", done.GetUpdateType());
            Assert.Equal(newer, done.IsNewAvailable());
            Assert.Equal(newer, checker.IsNewVersion);
            // The manifest path is filled even when the server version is older.
            Assert.Equal(server.Url + "/md1/" + version + "/manifest.xml", checker.ManifestUpdatePath);
        }
    }

    [Fact]
    public void FirmwareCheckBesideTheSoftwareCheckReadsTheFirmwareOfTheLanguage()
    {
        using (var server = new UpdateServer("2.0.0.0"))
        {
            UpdateChecker software = Checker(server.Url, true);
            bool softwareDone = false;
            software.OnUpdateCheckDone += (s, e) => softwareDone = true;
            UpdateChecker checker = Checker(server.Url, false);
            UpdaterEventArgs done = null;
            checker.OnUpdateCheckDone += (s, e) => done = (UpdaterEventArgs)e;
            software.CheckSwNewUpdateAsync();
            // Both checks run at the same time against one server, so each request gets its own
            // thread there.
            checker.CheckFwNewUpdateAsync("cs_CZ");

            Assert.True(Ui.WaitFor(() => done != null && softwareDone));
            Assert.Equal("FW", done.GetUpdateType());
            Assert.True(checker.IsNewVersion);
            // Asking for 10 bytes yields only the 5 the server holds.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, checker.BinaryReaderStream.ReadBytes(10));
        }
    }

    [Fact]
    public void UnreachableServerRaisesTheError()
    {
        UpdateChecker checker = Checker("http://127.0.0.1:" + UpdateServer.FreePort(), true);
        string message = null;
        checker.OnUpdateCheckError += (s, e) => message = ((UpdaterEventArgs)e).GetMessage();
        checker.CheckSwNewUpdateAsync();

        Assert.True(Ui.WaitFor(() => message != null));
        // A failed check leaves IsNewVersion false.
        Assert.False(checker.IsNewVersion);
    }

    [Theory]
    [InlineData("updateCheckerButton2", true)]
    [InlineData("updateCheckerButton1", false)]
    public void OnlyInstallStartsTheUpdate(string pressed, bool started)
    {
        using (var server = new UpdateServer("2.0.0.0"))
        {
            UpdateChecker checker = Checker(server.Url, true);
            bool done = false, start = false;
            checker.OnUpdateCheckDone += (s, e) => done = true;
            checker.OnStartUpdateSw += (s, e) => start = true;
            checker.CheckSwNewUpdateAsync();
            // The result is ignored. The dialog below needs the finished check to show the server
            // version.
            Ui.WaitFor(() => done);
            string shown = null;
            Ui.Answer<UpdateCheckerForm>(form =>
            {
                shown = Ui.Find<Label>(form, "updateCheckerLabel5").Text;
                Ui.Click(form, pressed);
            });

            checker.ShowDialog();

            Assert.Equal("2.0.0.0", shown);
            Assert.Equal(started, start);
            // IsShowing is false once the dialog has closed, whichever button closed it.
            Assert.False(checker.IsShowing);
        }
    }
}
