// Stand-in for Unity's UnityScript runtime list (not Unity's code): the members that Spawn_Box calls.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		List<object> items = new List<object>();

		public void push(object value) { items.Add(value); }

		public object shift()
		{
			if (items.Count == 0) return null;
			object first = items[0];
			items.RemoveAt(0);
			return first;
		}
	}
}
