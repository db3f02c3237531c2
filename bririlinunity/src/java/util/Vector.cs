/*
 * Wraps a List of objects under Vector-style names. ElementAt with an index outside 0 to Size() -
 * 1 throws ArgumentOutOfRangeException from the list.
 */
namespace java.util {
	using System.Collections.Generic;

	/**
	 * java.util.Vector の代替 : 要素を順に持つ可変長リスト。
	 */
	public class Vector {
		private readonly List<object> elements_ = new List<object>();

		public void AddElement(object obj) {
			elements_.Add(obj);
		}

		public object ElementAt(int index) {
			return elements_[index];
		}

		public int Size() {
			return elements_.Count;
		}
	}
}
