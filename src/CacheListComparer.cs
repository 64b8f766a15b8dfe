namespace CacheStats {
	using System.Collections;
	using System.Windows.Forms;
	using Geocaching;

	// Sorts list view items that carry their Cache in Tag, by found order (the default) or by name
	public class CacheListComparer : IComparer
	{
		private string m_sortProperty = "Date";

		//==================================
		public void SetSortProperty(string property)
		//==================================
		{
			m_sortProperty = property;
		}

		//==================================
		public int Compare(object x, object y)
		//==================================
		{
			Cache cacheX = (Cache)((ListViewItem)x).Tag;
			Cache cacheY = (Cache)((ListViewItem)y).Tag;

			if (m_sortProperty == "Name")
				return string.Compare(cacheX.Name, cacheY.Name, true);
			return cacheX.CompareTo(cacheY);
		}
	}
}
