/*
 * Declares an in-memory entity set: a covariant read-only base reporting Main, HasChanges and
 * Count, and a full set that looks entities up by a key entity, adds and removes them singly, in
 * ranges or by predicate, filters them with LINQ expressions, and raises events on each add,
 * removal and change tracking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FENLEVIA.Common.InMemoryData
{
    public interface IEntitySetBase<out TEntity> : IEnumerable<TEntity>
    {
        bool Main { get; }
        bool HasChanges { get; }
        int Count { get; }
    }

    public interface IEntitySet<TEntity> : IEntitySetBase<TEntity>
    {
        TEntity this[TEntity entityKey] { get; }

        bool ContainsKey(TEntity entityKey);
        void Add(TEntity entity);
        void AddRange(IEnumerable<TEntity> entities);
        void Remove(TEntity entity);
        void RemoveRange(IEnumerable<TEntity> entities);
        void RemoveAll(Predicate<TEntity> match);
        void Clear();
        IQueryable<TEntity> Query(Expression<Func<TEntity, bool>> predicate);

        event EventHandler<EntityEventArgs<TEntity>> AddedEntity;
        event EventHandler<EntityEventArgs<TEntity>> RemovedEntity;
        event DebugEventHandler TrackingChanges;
    }
}
