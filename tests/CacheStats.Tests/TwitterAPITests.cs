/*
 * Tests TwitterAPI end to end over HTTP against a Python script from stubs/, one process per test
 * instance, which xUnit creates for each test. The constructor starts the script and points the
 * shared settings at it. Tests scrape a PIN from the authorization page, trade it for a token and
 * post a status, which the script writes to m_statusLog. Dispose kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using CacheStats.Twitter;
using Xunit;

namespace CacheStats.Tests
{
    // Runs TwitterAPI against the stand-in server in stubs/, started on this machine
    public class TwitterAPITests : IDisposable
    {
        private Process m_server;
        private string m_statusLog = TestData.TempPath("statuses.txt");

        public TwitterAPITests()
        {
            // Binding to port 0 makes the OS pick a free port. The listener is stopped at once so
            // that the script can bind to that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up the parent directories until one holds stubs/twitter_stub.py. TrimEnd is
            // needed because BaseDirectory ends in '/', and GetDirectoryName would otherwise
            // return the same directory.
            while (!File.Exists(Path.Combine(dir, "stubs", "twitter_stub.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            ProcessStartInfo start = new ProcessStartInfo("python3",
                string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(dir, "stubs", "twitter_stub.py"), port, m_statusLog));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            m_server = Process.Start(start);
            // Blocks until the script prints its first line, so no request is sent before it
            // listens.
            m_server.StandardOutput.ReadLine();     // it is listening
            // This is a static setting, so every TwitterAPI created afterwards talks to this
            // process.
            UserSettings.Settings.TwitterApiUrl = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            m_server.Kill();
            m_server.Dispose();
        }

        private static string PinShownAt(string url)
        {
            return Regex.Match(new WebClient().DownloadString(url), "PIN: <b>(\\d+)</b>").Groups[1].Value;
        }

        [Fact]
        public void AuthorisesWithThePinAndTweets()
        {
            TwitterAPI twitter = new TwitterAPI();
            string pin = PinShownAt(twitter.GetAuthorizationUrl());
            string token, tokenSecret;
            twitter.GetAccessToken(pin, out token, out tokenSecret);
            Assert.NotEmpty(token);

            // A fresh instance given only the token and secret can post, without the PIN exchange.
            TwitterAPI signedIn = new TwitterAPI();
            signedIn.InitCredentials(token, tokenSecret);
            signedIn.UpdateStatus("Found geocache: Pine Tree. http://coord.info/GC1001. ");
            Assert.Equal("Found geocache: Pine Tree. http://coord.info/GC1001. \n", File.ReadAllText(m_statusLog));
        }

        [Fact]
        public void ARefusedPinOrTokenFailsWithTheServersMessage()
        {
            TwitterAPI twitter = new TwitterAPI();
            string pin = PinShownAt(twitter.GetAuthorizationUrl());
            string token, tokenSecret;
            // Appending a digit makes the PIN differ from the one shown.
            Exception refused = Assert.Throws<Exception>(() => twitter.GetAccessToken(pin + "9", out token, out tokenSecret));
            Assert.Contains("Invalid PIN", refused.Message);

            twitter.InitCredentials("not-a-token", "secret");
            Assert.Contains("Invalid or expired token", Assert.Throws<Exception>(() => twitter.UpdateStatus("Hello")).Message);
            Assert.False(File.Exists(m_statusLog));
        }
    }
}
