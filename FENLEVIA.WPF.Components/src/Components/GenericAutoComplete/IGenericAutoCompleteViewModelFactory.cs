/*
 * Factory contract for a GenericAutoCompleteViewModel over TEntity. It takes a provider that maps
 * a search string to entities, a bool callback over two strings, an initial string value and a
 * not-null flag.
 */
using System;
using System.Collections.Generic;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.WPF.Components.Components.GenericAutoComplete
{
  public interface IGenericAutoCompleteViewModelFactory : IFactory
  {
    GenericAutoCompleteViewModel<TEntity> Create<TEntity>(
      Func<string, IEnumerable<TEntity>> provider,
      Func<string, string, bool> changedCallback,
      string value = null,
      bool notNull = false,
      Action onValidatedValuesChanged = null);
  }
}
