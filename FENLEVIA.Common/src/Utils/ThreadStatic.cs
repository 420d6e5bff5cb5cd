/*
 * Keeps a separate value per instance and per thread: the static dictionary is thread-static, and
 * each instance uses its own Guid as the key.
 */
using System;
using System.Collections.Generic;

namespace FENLEVIA.Common.Utils
{
  public class ThreadStatic<T>
  {
    #region Variables

    [ThreadStatic]
    private static Dictionary<Guid, T> _values;
    private Guid _key = Guid.NewGuid();

    #endregion

    #region Properties

    public T Value
    {
      get
      {
        T result;

        result = default(T);

        if (_values != null && _values.ContainsKey(_key))
          result = _values[_key];

        return result;
      }
      set
      {
        if (_values == null)
          _values = new Dictionary<Guid, T>();

        // Assigning the default value removes the entry instead of storing it. A thread that never
        // wrote, or that wrote the default, reads default(T).
        if (value.NullableEquals(default(T)))
          _values.Remove(_key);
        else
          _values.AddOrReplace(_key, value);
      }
    }

    #endregion
  }
}
