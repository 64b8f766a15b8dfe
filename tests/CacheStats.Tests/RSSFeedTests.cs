/*
 * Writes a two-item RSS file and has RSSFeed read it, together with a missing file, in the
 * background. A WindowsFormsSynchronizationContext is installed and messages are pumped with
 * Application.DoEvents, so a FeedLoaded posted to that context can run on the test thread, as the
 * thread-ID check requires. The formatted HTML must list the newest item first, keep harmless
 * markup, drop script tags, and name the feed that failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CacheStats.Tests
{
    public class RSSFeedTests
    {
        [Fact]
        public void ReadsFeedsInTheBackgroundAndRaisesFeedLoadedOnTheCallingThread()
        {
            string feed = TestData.TempPath("feed.xml");
            File.WriteAllText(feed, "<rss version=\"2.0\"><channel><title>Test Blog</title>" +
                "<item><title>Older</title><link>http://127.0.0.1/old</link><pubDate>Sun, 15 Nov 2026 12:00:00 GMT</pubDate>" +
                "<description>&lt;b&gt;old news&lt;/b&gt;</description></item>" +
                "<item><title>Newer</title><link>http://127.0.0.1/new</link><pubDate>Tue, 01 Dec 2026 18:00:00 GMT</pubDate>" +
                "<description>new news&lt;script&gt;alert(1)&lt;/script&gt;</description></item></channel></rss>");
            // A file URI for a path that is never created, so one of the two feeds always fails.
            string missing = new Uri(TestData.TempPath("missing.xml")).AbsoluteUri;

            // Saved so that it can be restored after the wait and later tests on this thread keep
            // their own context.
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            int callingThread = Thread.CurrentThread.ManagedThreadId, raisedOn = -1;
            RSSFeed rss = new RSSFeed();
            rss.FeedLoaded += delegate { raisedOn = Thread.CurrentThread.ManagedThreadId; };
            rss.BeginGetFeeds(new List<string> { new Uri(feed).AbsoluteUri, missing });
            // Pumps messages every 10 ms and gives up after 20 seconds. If the handler never runs,
            // raisedOn stays -1 and the thread assertion fails.
            for (DateTime until = DateTime.Now.AddSeconds(20); raisedOn == -1 && DateTime.Now < until; Thread.Sleep(10))
                Application.DoEvents();
            SynchronizationContext.SetSynchronizationContext(previous);

            Assert.Equal(callingThread, raisedOn);
            string html = rss.FormatAsHTML();
            Assert.Contains("<a href=\"http://127.0.0.1/new\">Newer</a>", html);
            Assert.Contains("Test Blog, Tue, 01 Dec 2026 18:00:00 GMT", html);
            Assert.Contains("<b>old news</b>", html);
            Assert.DoesNotContain("<script", html);
            // The later-dated item must come first, whatever the order of the items in the file.
            Assert.True(html.IndexOf("Newer") < html.IndexOf("Older"));
            Assert.Contains("Couldn't load the news from " + missing + ":", html);
        }
    }
}
