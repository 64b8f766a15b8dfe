/*
 * Stores a favorite cache as its ID with a category and a comment. Only those fields are
 * serialized. After loading, the Cache reference is reattached by setting Cache, which also copies
 * the cache's ID.
 */
using System.Xml.Serialization;

using Geocaching;

namespace CacheStats
{
    public class Favorite
    {
        private Cache m_cache;

        public string CacheID;
        public string Category;
        public string Comment;

        [XmlIgnore]
        public Cache Cache
        {
            get { return m_cache; }
            set
            {
                m_cache = value;
                if (m_cache != null)
                    CacheID = m_cache.ID;
            }
        }

        public Favorite()
        {
        }

        public Favorite(Cache cache, string category, string comment)
        {
            Cache = cache;
            if (cache != null)
                CacheID = cache.ID;
            Category = category;
            Comment = comment;
        }
    }
}
