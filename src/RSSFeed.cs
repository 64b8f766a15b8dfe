/*
 * Downloads RSS 2.0 feeds on a thread-pool thread and collects their items and load errors into
 * two shared lists. When every feed is done, it posts FeedLoaded back to the caller's
 * synchronization context. FormatAsHTML is meant to run after that event: it copies and sorts the
 * items, then renders them and the errors as one HTML fragment.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Ganss.Xss;

namespace CacheStats
{
    // Reads RSS 2.0 news feeds in the background for the News tab
    public class RSSFeed
    {
        private class Item
        {
            public string FeedTitle, Title, Link, PubDate, Description;
            public DateTime Date;
        }

        /// <summary>
        /// Writers on the worker thread lock these lists. They are never cleared, so a second
        /// BeginGetFeeds adds to the first call's results.
        /// </summary>
        private List<Item> m_items = new List<Item>();
        private List<string> m_errors = new List<string>();

        // Raised once every feed has loaded or failed, on the thread that called BeginGetFeeds
        public event EventHandler FeedLoaded;

        public void BeginGetFeeds(List<string> feedUrls)
        {
            // With no current context, a plain SynchronizationContext runs the posted callback on
            // the thread pool.
            SynchronizationContext callerContext = SynchronizationContext.Current ?? new SynchronizationContext();
            // Copied so the caller can change its list while the worker iterates.
            List<string> urls = new List<string>(feedUrls);
            ThreadPool.QueueUserWorkItem(delegate
            {
                foreach (string url in urls)
                {
                    try
                    {
                        ReadFeed(url);
                    }
                    catch (Exception ex)
                    {
                        // Messages are HTML-encoded here because FormatAsHTML inserts them as they
                        // are. One failing URL doesn't stop the remaining feeds.
                        lock (m_errors)
                            m_errors.Add(string.Format("Couldn't load the news from {0}: {1}",
                                WebUtility.HtmlEncode(url), WebUtility.HtmlEncode(ex.Message)));
                    }
                }
                callerContext.Post(delegate
                {
                    if (FeedLoaded != null)
                        FeedLoaded(this, EventArgs.Empty);
                }, null);
            });
        }

        private void ReadFeed(string url)
        {
            XmlDocument doc = new XmlDocument();
            WebRequest request = WebRequest.Create(url);
            using (WebResponse response = request.GetResponse())
            {
                doc.Load(response.GetResponseStream());
            }

            XmlNode channel = doc.SelectSingleNode("/rss/channel");
            if (channel == null)
                throw new Exception("not an RSS 2.0 feed");
            string feedTitle = InnerText(channel, "title");
            List<Item> items = new List<Item>();
            // Items are gathered locally and added under one lock at the end, so a feed that
            // throws while being parsed leaves none of its items in m_items.
            foreach (XmlNode node in channel.SelectNodes("item"))
            {
                Item item = new Item();
                item.FeedTitle = feedTitle;
                item.Title = InnerText(node, "title");
                item.Link = InnerText(node, "link");
                item.PubDate = InnerText(node, "pubDate");
                item.Description = InnerText(node, "description");
                // A pubDate that doesn't parse leaves Date at DateTime.MinValue, so that item
                // sorts last.
                DateTime.TryParse(item.PubDate, out item.Date);
                items.Add(item);
            }
            lock (m_items)
                m_items.AddRange(items);
        }

        private static string InnerText(XmlNode node, string name)
        {
            XmlNode child = node.SelectSingleNode(name);
            return (child != null) ? child.InnerText : "";
        }

        public string FormatAsHTML()
        {
            StringBuilder sb = new StringBuilder();
            List<Item> items = new List<Item>(m_items);
            items.Sort((a, b) => b.Date.CompareTo(a.Date));    // newest first
            foreach (Item item in items)
            {
                // Every field is HTML-encoded except the description, which may hold markup and
                // goes through HtmlSanitizer instead.
                sb.AppendFormat("<b><a href=\"{0}\">{1}</a></b><br>\r\n<i>{2}, {3}</i><br>\r\n{4}<br><br>\r\n",
                    WebUtility.HtmlEncode(item.Link), WebUtility.HtmlEncode(item.Title),
                    WebUtility.HtmlEncode(item.FeedTitle), WebUtility.HtmlEncode(item.PubDate), new HtmlSanitizer().Sanitize(item.Description));
            }
            foreach (string error in m_errors)
                sb.AppendFormat("<p>{0}</p>\r\n", error);
            return sb.ToString();
        }
    }
}
