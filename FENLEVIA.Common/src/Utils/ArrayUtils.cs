using System;
using System.Linq;


namespace FENLEVIA.Common.Utils {
  public static class ArrayUtils {

    /// <summary>
    /// Returns a new array of length elements, each set to value. A length of zero gives an empty
    /// array, and a negative length throws at allocation.
    /// </summary>
    public static T[] CreateArray<T>(int length, T value) {

      T[] result = new T[length];
      result.ForEach(item => {
        result[item.Index] = value;
      });

      return result;
    }



    /// <summary>
    /// Returns a part of the array, starting at index and continuing until the end
    /// </summary>
    public static T[] SubArray<T>(this T[] data, int index) {

      // The length is data.Length - index, so an index equal to data.Length yields an empty array.
      T[] result = SubArray<T>(data, index, data.Length - index);

      return result;
    }

    /// <summary>
    /// Creates subarray from the existing
    /// </summary>
    /// <param name="index">The index from which the return subarray will start from</param>
    /// <param name="length">The number of elements that will get copied from existing array</param>
    public static T[] SubArray<T>(this T[] data, int index, int length) {

      T[] result = new T[length];
      // Array.Copy throws when index + length runs past the end of data.
      Array.Copy(data, index, result, 0, length);

      return result;
    }

    /// <summary>
    /// Appends one item at the end of the array
    /// </summary>
    /// <param name="item">item that should be added at the end of the array </param>
    public static T[] Append<T>(this T[] data, T item) {

      // Wraps the item in a one-element array so both overloads share a single copy path.
      T[] arr = Append(data, new T[] { item });

      return arr;
    }

    /// <summary>
    /// Appends to a given array, one array
    /// </summary>
    /// <param name="arr">Array that will be added at the end of the given array</param>
    public static T[] Append<T>(this T[] data, T[] arr) {

      // Keeps the old length before Resize, since it is the offset where arr begins. For example,
      // with data of length 3 and arr of length 2, arr lands at indexes 3 and 4.
      int source = data.Length;
      // data is a local copy of the reference, so the caller's variable still points at the old
      // array. Callers must use the returned array.
      Array.Resize(ref data, data.Length + arr.Length);
      Array.Copy(arr, 0, data, source, arr.Length);

      return data;
    }

    /// <summary>
    /// Add the needed trailing values if the length of the collection is inferior to the desired length
    /// </summary>
    /// <param name="length">minimum length of the return collection</param>
    /// <param name="value">value with which collection will get padded</param>
    public static T[] PadRight<T>(this T[] data, int length, T value) {

      // For example, PadRight([1,2], 4, 0) gives [1,2,0,0]. An array already at or above length is
      // returned as is, never truncated.
      if (data.Length < length) data = data.Append(CreateArray<T>(length - data.Length, value));

      return data;
    }

    /// <summary>
    /// Add the needed leading values if the length of the collection is inferior to the desired length
    /// </summary>
    /// <param name="length">minimum length of the return collection</param>
    /// <param name="value">value with which collection will get padded</param>
    public static T[] PadLeft<T>(this T[] data, int length, T value) {

      // For example, PadLeft([1,2], 4, 0) gives [0,0,1,2].
      if (data.Length < length) data = CreateArray<T>(length - data.Length, value).Append(data);

      return data;
    }

  }
}
