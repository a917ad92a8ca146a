// Stand-in for UnityScript's dynamic array (UnityScript.Lang.dll): Push and foreach, as the
// scripts use it.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		private readonly List<object> items = new List<object>();

		public int Push(object value)
		{
			items.Add(value);
			return items.Count;
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
