using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	#pragma warning disable 1591
	/// <summary>
	/// Holds only static helpers. Every helper treats a null input as empty instead of throwing.
	/// </summary>
	class IArrayExtensions {

		/// <summary>
		/// Converts 'list' using a converter function.
		/// </summary>
		/// <returns>If 'list' is null, an empty list is returned.</returns>
		internal static List<O> ConvertAll<T, O>(List<T> list, Converter<T, O> converter) {
			// Are there any elements in the input list?
			if (list == null)
				return new List<O>();

			// Use the built in ConvertAll method to attempt to convert
			return list.ConvertAll(converter);
		}

		/// <summary>
		/// The result list is created with the array's length as its capacity, so it never has to
		/// grow. A null converter throws only when the array has at least one element.
		/// </summary>
		internal static List<O> ConvertAll<T, O>(T[] array, Converter<T, O> converter) {
			// Are there any elements in the input list?
			if(array == null)
				return new List<O>();

			// Else iterate through the converting them as they're added
			List<O> result = new List<O>(array.Length);
			// Elements are converted in index order, and the result keeps that order.
			for(int i = 0; i != array.Length; i++)
				result.Add(converter.Invoke(array[i]));

			// Done, return result collection
			return result;
		}

		/// <summary>
		/// A null list gives a zero-length array rather than null. For example, a list of 3
		/// elements gives an array of length 3 with each element converted in place.
		/// </summary>
		internal static O[] ConvertToArray<T, O>(List<T> list, Converter<T, O> converter) {
			// Is the list null?
			if(list == null)
				return new O[0];

			// Else iterate over the list converting all elements
			O[] result = new O[list.Count];
			// Uses list.Count on every pass, so the list must not change size while it is being
			// converted, or the fixed-size result will no longer match.
			for(int i = 0; i != list.Count; i++)
				result[i] = converter.Invoke(list[i]);

			// Done, return result
			return result;
		}


		/// <summary>
		/// Finds a value in an array using the predicate function given.
		/// </summary>
		/// <returns>If no matching element is found in the input array, this method will return default(T).</returns>
		internal static T Find<T>(T[] list, Predicate<T> predicate) {
			// Are there any elements in the input list?
			if(list != null)
				// Iterate through the elements
				for(int i = 0; i != list.Length; i++)
					// Return the first element matching the predicate
					if(predicate.Invoke(list[i]))
						return list[i];

			// Return default
			return default(T);
		}
	}
}
