/*
 * Event arguments that carry one entity, set at construction and read-only afterwards.
 */
using System;

namespace FENLEVIA.Common.InMemoryData
{
	public class EntityEventArgs<TEntity> : EventArgs
	{
		public EntityEventArgs(TEntity entity)
		{
			this.Entity = entity;
		}

		public TEntity Entity { get; private set; }
	}
}
