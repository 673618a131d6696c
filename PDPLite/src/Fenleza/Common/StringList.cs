/*
 * Wraps an ArrayList so callers can add, read, replace and enumerate strings without casting,
 * because the indexer casts each stored object back to string.
 */
using System;
using System.Collections;

namespace Fenleza.Common
{
	/// <summary>
	/// List of strings
	/// </summary>
	public class StringList : IEnumerable
	{
		private ArrayList Strings; 
		
		/// <summary>
		/// Number of strings in the list
		/// </summary>
		public  int Count
		{
			get { return Strings.Count; }
		}

		/// <summary>
		/// String indexer 
		/// </summary>
		public string this[int idx] 
		{
			get { return (string)Strings[idx];}
			set { Strings[idx] = value;}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public StringList()
		{
			Strings = new ArrayList();
		}
		
		/// <summary>
		/// Add new string
		/// </summary>
		public void Add(string str)
		{
			Strings.Add(str);
		}
		
		// implementation of IEnumerable
		public IEnumerator GetEnumerator()
		{
			// Hands out the ArrayList's own enumerator, so adding to the list during a foreach
			// makes it throw InvalidOperationException.
			return Strings.GetEnumerator();
		}
	}
}
