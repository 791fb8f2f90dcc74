/*
 * Tests UpdateLogic: fetching the update XML from a local HTTP server and parsing it, the version
 * comparison in UpdateNeeded, and launching the setup from the temp folder. The setup test is
 * marked unsupported on Windows and uses a shell script as the setup.
 */
namespace CookieBannerGeneratorLogic.Tests
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using CookieBannerGeneratorLogic.Update;
    using Xunit;

    public class UpdateTests
    {
        /// <summary>
        /// The sample feed holds version parts as attributes, three URLs, a yyyy-MM-dd release date
        /// and setup parameters, each checked field by field below.
        /// </summary>
        private const string UPDATE_XML = "<xml><version major=\"1\" minor=\"2\" bugfix=\"3\" />"
            + "<url>https://example.org/setup.exe</url><infourl>https://example.org/news</infourl>"
            + "<software_url>https://example.org/</software_url><releaseDate>2026-01-15</releaseDate>"
            + "<setup_param>/S</setup_param></xml>";

        [Fact]
        public void RemoteDataIsLoadedAndCompared()
        {
            // Binding to port 0 lets the OS pick a free port. The port is read and released so
            // that HttpListener can claim it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/update.xml";
            probe.Stop();
            var logic = new UpdateLogic();

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url.Replace("update.xml", ""));
                listener.Start();
                // Serves exactly one request. The callback writes the body and then closes the
                // response, which ends the download.
                listener.GetContextAsync().ContinueWith(t =>
                {
                    var body = Encoding.UTF8.GetBytes(UPDATE_XML);
                    t.Result.Response.OutputStream.Write(body, 0, body.Length);
                    t.Result.Response.Close();
                });

                var remote = logic.LoadRemoteData(url);

                Assert.True(remote.IsValid);
                Assert.Equal("1.2.3", remote.GetVersionString());
                Assert.Equal("https://example.org/setup.exe", remote.DownloadURLWin);
                Assert.Equal("https://example.org/news", remote.InformationURL);
                Assert.Equal("https://example.org/", remote.SoftwareURL);
                Assert.Equal(new DateTime(2026, 1, 15), remote.ReleaseDate);
                Assert.Equal("/S", remote.SetupParam);
            }

            // With the listener disposed the request fails, and LoadRemoteData reports this as
            // IsValid false instead of throwing.
            Assert.False(logic.LoadRemoteData(url).IsValid);

            var local = new UpdaterData();
            local.SetVersionString(Consts.Version);
            // Parts are compared in the order major, minor, bugfix. A lower major outweighs a
            // higher minor and bugfix, and an equal version needs no update.
            Assert.True(logic.UpdateNeeded(local, new RemoteUpdateData { MajorVersion = local.MajorVersion + 1 }));
            Assert.True(logic.UpdateNeeded(local, new RemoteUpdateData { MajorVersion = local.MajorVersion, MinorVersion = local.MinorVersion + 1 }));
            Assert.True(logic.UpdateNeeded(local, new RemoteUpdateData { MajorVersion = local.MajorVersion, MinorVersion = local.MinorVersion, BugfixVersion = local.BugfixVersion + 1 }));
            Assert.False(logic.UpdateNeeded(local, new RemoteUpdateData { MajorVersion = local.MajorVersion, MinorVersion = local.MinorVersion, BugfixVersion = local.BugfixVersion }));
            Assert.False(logic.UpdateNeeded(local, new RemoteUpdateData { MajorVersion = local.MajorVersion - 1, MinorVersion = local.MinorVersion + 9, BugfixVersion = local.BugfixVersion + 9 }));
            // SetVersionString needs three parts, so "1.0" throws FormatException.
            Assert.Throws<FormatException>(() => local.SetVersionString("1.0"));
        }

        [Fact]
        [System.Runtime.Versioning.UnsupportedOSPlatform("windows")]
        public void StartUpdateSetupRunsTheSetupFromTheTempFolder()
        {
            var marker = Path.Combine(TestModel.NewFolder(), "started");
            var setup = Path.Combine(Path.GetTempPath(), UpdateLogic.FILENAME);
            // The setup written here is a shell script that creates the marker file. It is made
            // executable so that it can be started.
            File.WriteAllText(setup, "#!/bin/sh\ntouch '" + marker + "'\n");
            File.SetUnixFileMode(setup, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);

            new UpdateLogic().StartUpdateSetup();

            // The setup runs on its own, so the test polls for the marker for up to about ten
            // seconds.
            for (var i = 0; i < 100 && !File.Exists(marker); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(marker));
        }
    }
}
