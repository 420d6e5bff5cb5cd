using System;
using System.Collections.Concurrent;
using System.Threading;


namespace FENLEVIA.Common.Utils {
  public static class BlockingCollectionUtils {

    /// <summary>
    /// Blocks current thread until new item is added to collection. This function may be cancelled only by Collection.CompleteAdding function.
    /// </summary>
    public static void ForEach<T>(this BlockingCollection<T> source, Action<T> action) {
      // Each item is removed as it is yielded. The loop ends only after CompleteAdding and once
      // the collection is empty. An exception from action ends the loop and propagates.
      foreach (T item in source.GetConsumingEnumerable()) action(item);
    }

    /// <summary>
    /// Blocks current thread until new item is added to collection. This function may be cancelled only by Collection.CompleteAdding function or by token cancel.
    /// </summary>
    public static void ForEach<T>(this BlockingCollection<T> source, CancellationToken token, Action<T> action) {
      // A cancelled token throws OperationCanceledException rather than ending the loop quietly.
      foreach (T item in source.GetConsumingEnumerable(token)) action(item);
    }
  }
}
