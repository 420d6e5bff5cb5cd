/*
 * Adds each item of the sequence to the BindingList in order, using one Add call per item.
 */
using System.Collections.Generic;
using System.ComponentModel;


namespace FENLEVIA.Common.Utils {
  public static class BindingListUtils {

    public static void AddRange<T>(this BindingList<T> source, IEnumerable<T> collection) {
      collection.ForEach(item => source.Add(item));
    }
  }
}
