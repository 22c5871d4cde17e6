using System;
using System.Collections;
using System.Collections.Generic;

namespace Market.Lib.Functions {

	public static class CollectionHelper {

		#region "Methods"

		public static T Find<T>(this IEnumerator<T> enumerator, Predicate<T> match) {

			// Iterators and LINQ enumerators refuse Reset: they are searched from where they stand,
			// which is the start for the new one that the IEnumerable overloads hand in.
			try { enumerator.Reset(); } catch (NotSupportedException) { }
			while (enumerator.MoveNext()) {

				if (match(enumerator.Current)) return enumerator.Current;

			}

			return default(T);
		}
		public static T Find<T>(this IEnumerator<T> enumerator, T item) {
			return enumerator.Find((T i) => object.Equals(item, i));
		}

		public static T Find<T>(this IEnumerable<T> enumerable, Predicate<T> match) {
			return enumerable.GetEnumerator().Find(match);
		}
		public static T Find<T>(this IEnumerable<T> enumerable, T item) {
			return enumerable.Find((T i) => object.Equals(item, i));
		}

		public static Boolean Exists<T>(this IEnumerator<T> enumerator, Predicate<T> match) {

			// Iterators and LINQ enumerators refuse Reset: they are searched from where they stand,
			// which is the start for the new one that the IEnumerable overloads hand in.
			try { enumerator.Reset(); } catch (NotSupportedException) { }
			while (enumerator.MoveNext()) {

				if (match(enumerator.Current)) return true;

			}

			return false;
		}
		public static Boolean Exists<T>(this IEnumerator<T> enumerator, T item) {
			return Exists(enumerator, (T i) => object.Equals(item, i));
		}

		public static Boolean Exists<T>(this IEnumerable<T> enumerable, Predicate<T> match) {
			return enumerable.GetEnumerator().Exists(match);
		}
		public static Boolean Exists<T>(this IEnumerable<T> enumerable, T item) {
			return enumerable.Exists((T i) => object.Equals(item, i));
		}
		

		#endregion


	}

}
