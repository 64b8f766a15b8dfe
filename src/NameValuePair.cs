/*
 * Pairs a name with an integer value whose CompareTo reverses the usual order, so sorting puts
 * larger Val first, as in 7, 3, 1; Name plays no part.
 */
namespace CacheStats {
	using System;
	using System.Web;
	using System.Windows.Forms;


	public class NameValuePair : IComparable
	{
		public string Name;
		public int Val;
		public NameValuePair(string name, int val)
		{
			Name = name;
			Val = val;
		}

		//=========================================
		public int CompareTo(Object obj)
		//=========================================
		{
			// to make it sort descending by val
			return ((NameValuePair)obj).Val.CompareTo(Val);
		}
	} // class NameValuePair

}
