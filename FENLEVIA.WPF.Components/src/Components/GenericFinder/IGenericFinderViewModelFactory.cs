/*
 * Factory contract for a GenericFinderViewModel over TEntity. It takes a provider that maps a
 * search string to entities, a bool callback over two TEntity values, an initial entity and a
 * not-null flag.
 */
using System;
using System.Collections.Generic;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.WPF.Components.Components.GenericFinder
{
  public interface IGenericFinderViewModelFactory : IFactory
  {
    GenericFinderViewModel<TEntity> Create<TEntity>(
      Func<string, IEnumerable<TEntity>> provider,
      Func<TEntity, TEntity, bool> changedCallback,
      TEntity value = default(TEntity),
      bool notNull = false,
      Action onValidatedValuesChanged = null);
  }
}
