/*
 * Extension helpers over any Array: per-element callbacks, optionally with a running position, an
 * emptiness test that accepts null, and a copy with a range dropped. Typed overloads cast each
 * element to T as it is read.
 */
using System;
using System.Collections.Generic;

namespace Market.Lib.Functions {
	#region "Array"

	public static class ArrayHelper {

		#region "Methods"

		public static void ForEach(this Array array, Action<object> action) {

			foreach (var item in array) {
				action(item);
			}

		}
		public static void ForEach<T>(this Array array, Action<T> action) {

			foreach (T item in array) {
				action(item);
			}

		}

		public static void ForEach(this Array array, Action<object, int> action) {


			int i = 0;
			foreach (Object item in array) {
				action(item, i);
				i += 1;
			}

		}
		public static void ForEach<T>(this Array array, Action<T, int> action) {


			int i = 0;
			foreach (T item in array) {
				action(item, i);
				i += 1;
			}

		}

		public static bool IsEmpty(this Array array) {
			return (array == null || array.Length == 0);

		}

		public static T[] Remove<T>(this Array array, int index, int length = 1) {

			List<T> result = new List<T>();

			int i = 0;
			foreach (T item in array) {

				// Keeps only elements outside index..index+length-1: index 1 with length 2 on
				// {a,b,c,d} gives {a,d}, and a range past the end drops nothing.
				if (!(i >= index && i <= index + length - 1)) {
					result.Add(item);
				}

				i += 1;

			}

			return result.ToArray();

		}


		#endregion

	}

	#endregion	
}
