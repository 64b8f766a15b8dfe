/*
 * Orders ListView groups by item count, largest first with ties broken by name, or by name alone
 * when sortBySize is false.
 */
namespace CacheStats {
    using System;
    using System.Collections;
    using System.Windows.Forms;

	public class ListViewGroupComparer : IComparer
	{
		bool m_sortBySize;
		public ListViewGroupComparer(bool sortBySize)
		{
			m_sortBySize = sortBySize; // if false, sorts by group name
		}

		//==================================
		public int Compare(object x, object y)
		//==================================
		{
			ListViewGroup lvgX = (ListViewGroup)x;
			ListViewGroup lvgY = (ListViewGroup)y;

			// Equal counts fall through to the name comparison, so groups of 5, 5 and 3 items sort
			// as the two fives by name, then the three.
			if (m_sortBySize && lvgX.Items.Count != lvgY.Items.Count)
			{
				// bigger first
				return lvgY.Items.Count.CompareTo(lvgX.Items.Count);
			}

			return lvgX.Name.CompareTo(lvgY.Name);
		}
	}
}
