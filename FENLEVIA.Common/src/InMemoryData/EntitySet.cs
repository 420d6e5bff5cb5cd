/*
 * Keeps a set of entities whose edits are staged and later applied or discarded. Add and Remove
 * record entities in pending Added and Removed lists, held in ThreadStatic wrappers, while the
 * committed list, hash set and key dictionary stay untouched until Commit. Rollback drops the
 * pending lists and rolls entities back. Enumeration, Count and Query see the committed entities
 * plus pending additions minus pending removals. For EntityBase entities with an enabled key,
 * duplicates are caught through a working key dictionary (EntitiesDictionaryEdit), which is built
 * from the committed dictionary plus pending edits and kept current by key property change
 * handlers.
 */
using FENLEVIA.Common.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;

namespace FENLEVIA.Common.InMemoryData
{
	/// <summary>
	/// Key lookup, event wiring and commit hooks apply only to EntityBase instances; other entity
	/// types are tracked only through the list and hash set.
	/// </summary>
	public class EntitySet<TEntity> : ComponentBase, IEntitySet<TEntity>
	{
		#region Members

		private string _relationName;
		private string _logName;
		/// <summary>
		/// Compared with _entitiesDictionaryEditLoad so that a working key dictionary built before
		/// the latest commit is thrown away and rebuilt.
		/// </summary>
		private DateTime _lastCommit = DateTime.Now;
		/// <summary>
		/// Set only while an EntityKeyAction callback runs; EntitiesDictionaryEdit throws when it
		/// is false, so the working dictionary is reachable only from those callbacks.
		/// </summary>
		private ThreadStatic<bool> _entitiesDictionaryLocked = new ThreadStatic<bool>();
		/// <summary>
		/// Set by ChangesHandler and cleared by Commit and Rollback; while false, Modified skips
		/// scanning the committed entities.
		/// </summary>
		private ThreadStatic<bool> _changed = new ThreadStatic<bool>();
		private List<TEntity> _entities = new List<TEntity>();
		private HashSet<TEntity> _entitiesHashset = new HashSet<TEntity>();
		/// <summary>
		/// Committed key-to-entity map; Commit rebuilds it from _entities using each entity's
		/// KeyChanged.
		/// </summary>
		private Dictionary<EntityKey, TEntity> _entitiesDictionary = new Dictionary<EntityKey, TEntity>();
		private ThreadStatic<List<TEntity>> _added = new ThreadStatic<List<TEntity>>();
		private ThreadStatic<List<TEntity>> _removed = new ThreadStatic<List<TEntity>>();
		/// <summary>
		/// Time the working dictionary was last rebuilt, checked against _lastCommit.
		/// </summary>
		private ThreadStatic<DateTime> _entitiesDictionaryEditLoad = new ThreadStatic<DateTime>();
		private ThreadStatic<Dictionary<EntityKey, TEntity>> _entitiesDictionaryEdit = new ThreadStatic<Dictionary<EntityKey, TEntity>>();

		#endregion

		#region Events

		/// <summary>
		/// Private and subscribed only by StaticQueryable, which uses it to detach itself after a
		/// commit.
		/// </summary>
		private event EventHandler OnCommitted;
		public event EventHandler OnChanges;
		public event EventHandler<EntityEventArgs<TEntity>> AddedEntity;
		public event EventHandler<EntityEventArgs<TEntity>> RemovedEntity;
		public event DebugEventHandler TrackingChanges;

		#endregion

		#region Constructors

		public EntitySet() : this(null, null) { }

		public EntitySet(EntityBase relationOwner, string relationName)
		{
			RelationOwner = relationOwner;
			_relationName = relationName;
			TrackingChangesEnabled = true;
			// Every Add or Remove therefore sets _changed and raises OnChanges.
			AddedEntity += ChangesHandler;
			RemovedEntity += ChangesHandler;
		}

		#endregion

		#region Properties

		private string LogName
		{
			get
			{
				// The prefix is cached only once an owner exists; without one _logName is returned
				// as it stands and messages carry no relation prefix.
				if (StringUtils.IsNullOrEmpty(_logName) && RelationOwner != null)
					_logName = StringUtils.FormatArgs("[{0} >> {1}] ", RelationOwner, _relationName);

				return _logName;
			}
		}

		public IEnumerable<TEntity> AddedEntities
		{
			get
			{
				// Returns a copy, so callers cannot change the pending list; gives an empty array
				// when nothing was added.
				return _added.Value != null ? _added.Value.ToArray() : new TEntity[0];
			}
		}

		private List<TEntity> Added
		{
			get
			{
				// Unlike AddedEntities, reading this creates the pending list when none exists.
				if (_added.Value == null)
					_added.Value = new List<TEntity>();

				return _added.Value;
			}
		}

		public IEnumerable<TEntity> RemovedEntities
		{
			get
			{
				return _removed.Value != null ? _removed.Value.ToArray() : new TEntity[0];
			}
		}

		private List<TEntity> Removed
		{
			get
			{
				if (_removed.Value == null)
					_removed.Value = new List<TEntity>();

				return _removed.Value;
			}
		}

		private List<TEntity> Modified
		{
			get
			{
				List<TEntity> result = new List<TEntity>();

				if (_changed.Value)
					ThreadingUtils.LockedInvoke(_entities, () =>
					{
						// Committed EntityBase entities that report HasChanges and for which this
						// set is the main set, minus pending additions; empty when _changed is
						// false.
						IEnumerable<TEntity> whereChanged = _entities.Where(entity => entity is EntityBase && (entity as EntityBase).IsMainSet(this) && (entity as EntityBase).HasChanges);

						if (_added.Value != null)
							whereChanged = whereChanged.Except(_added.Value);

						result.AddRange(whereChanged);
					});

				return result;
			}
		}

		private List<TEntity> Changes
		{
			get
			{
				// Copies the committed list, then appends pending additions and drops pending
				// removals; committed A,B with C pending addition and B pending removal yields
				// A,C.
				List<TEntity> result = ThreadingUtils.LockedInvoke(_entities, () =>
				{
					return _entities.ToList();
				});

				if (_added.Value != null)
					result.AddRange(_added.Value);

				if (_removed.Value != null)
					result.RemoveRange(_removed.Value);

				return result;
			}
		}

		private Dictionary<EntityKey, TEntity> EntitiesDictionaryEdit
		{
			get
			{
				if (!_entitiesDictionaryLocked.Value)
					throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entities dictionary not locked", LogName));

				// A working dictionary built before the latest commit is stale and is rebuilt
				// below.
				if (_entitiesDictionaryEdit.Value != null && _entitiesDictionaryEditLoad.Value < _lastCommit)
					_entitiesDictionaryEdit.Value = null;

				if (_entitiesDictionaryEdit.Value == null)
				{
					// Rebuilt from committed pairs plus pending additions minus pending removals,
					// keyed by KeyChanged; entities marked KeyCommitting are left out. A duplicate
					// key makes ToDictionary or Add throw.
					_entitiesDictionaryEdit.Value = _entitiesDictionary.Where(pair => !(pair.Value as EntityBase).KeyCommitting).ToDictionary(pair => (pair.Value as EntityBase).KeyChanged, pair => pair.Value);

					Added.Where(added => !(added as EntityBase).KeyCommitting).ForEach(added => _entitiesDictionaryEdit.Value.Add((added as EntityBase).KeyChanged, added));
					Removed.ForEach(added => _entitiesDictionaryEdit.Value.Remove((added as EntityBase).KeyChanged));

					_entitiesDictionaryEditLoad.Value = DateTime.Now;
				}

				return _entitiesDictionaryEdit.Value;
			}
		}

		internal EntityBase RelationOwner { get; private set; }

		public bool Main { get; internal set; }

		public bool HasChanges
		{
			get
			{
				// True when anything is pending addition or removal, or when a committed entity
				// has changes.
				bool result = (_added.Value != null && _added.Value.Count > 0) || (_removed.Value != null && _removed.Value.Count > 0) || Modified.Count > 0;
				return result;
			}
		}

		public int Count
		{
			get
			{
				// Builds the merged view on each call, so the cost grows with the set.
				int result = Changes.Count;
				return result;
			}
		}

		public bool TrackingChangesEnabled { get; set; }

		#endregion

		#region Privates

		private void ChangesHandler(object sender, EventArgs args)
		{
			_changed.Value = true;

			DelegateUtils.SafeInvoke(OnChanges, sender, args);
		}

		private void EntityTrackingChangesHandler(object sender, DebugEventArgs args)
		{
			// Forwards an entity's tracking message only from its main set, so an entity held in
			// several sets is logged once.
			if (sender is EntityBase && (sender as EntityBase).IsMainSet(this))
				TrackChanges(args.Message);
		}

		private void EntityDisposeHandler(object sender, EventArgs args)
		{
			// Removes a disposed entity from the pending lists and all committed structures;
			// Commit subscribes it for each added EntityBase.
			ThreadingUtils.LockedInvoke(_entities, () =>
			{
				if (_added.Value != null)
					_added.Value.Remove((TEntity)sender);

				if (_removed.Value != null)
					_removed.Value.Remove((TEntity)sender);

				_entities.Remove((TEntity)sender);
				_entitiesHashset.Remove((TEntity)sender);

				EntityKeyAction((TEntity)sender, key => _entitiesDictionary.Remove(key));
			});
		}

		private bool EntityKeyAction(TEntity entity, Action<EntityKey> action)
		{
			// False for null or non-EntityBase entities, and false from the overload below when
			// the key is disabled; in those cases the action does not run and callers fall back to
			// hash-set checks.
			bool result = entity != null && entity is EntityBase && EntityKeyAction(entity as EntityBase, action);
			return result;
		}

		private bool EntityKeyAction(EntityBase entity, Action<EntityKey> action)
		{
			bool result = entity.Key.Enabled;

			if (result)
				ThreadingUtils.LockedInvoke(_entities, () =>
				{
					// Opens EntitiesDictionaryEdit to the action; the finally closes it again even
					// when the action throws, as Add and Remove do on a bad key.
					_entitiesDictionaryLocked.Value = true;

					try
					{
						action(entity.Key);
					}
					finally
					{
						_entitiesDictionaryLocked.Value = false;
					}
				});

			return result;
		}

		private void TrackChanges(string message)
		{
			if (TrackingChangesEnabled)
				DelegateUtils.SafeInvoke(TrackingChanges, this, new DebugEventArgs(message));
		}

		#endregion
		#region Entity Key Handlers

		/// <summary>
		/// Runs before a key property changes: the entity is taken out of the working dictionary
		/// under its current key, and KeyCommitting records whether it was there.
		/// </summary>
		private void KeyPropertyChanging(object sender, PropertyChangingEventArgs args)
		{
			EntityBase entity = (EntityBase)sender;

			if (entity.Key.Contains(args.PropertyName))
				EntityKeyAction(entity, key =>
				{
					entity.KeyCommitting = EntitiesDictionaryEdit.Remove(entity.KeyChanged);
					// An entity missing from the dictionary is accepted only when it is pending
					// removal.
					if (!entity.KeyCommitting && (_removed.Value == null || !_removed.Value.Contains((TEntity)sender)))
						throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entity not found for key changing ({1})", LogName, entity));
				});
		}

		/// <summary>
		/// Runs after a key property changed: an entity taken out by KeyPropertyChanging is put
		/// back under its new key.
		/// </summary>
		private void KeyPropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			EntityBase entity = (EntityBase)sender;

			if (entity.KeyCommitting)
				EntityKeyAction(entity, key =>
				{
					if (EntitiesDictionaryEdit.ContainsKey(entity.KeyChanged))
					{
						// KeyCommitting is cleared before throwing when the new key is already
						// taken.
						entity.KeyCommitting = false;

						throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entity key already present ({1})", LogName, entity.KeyChanged));
					}

					EntitiesDictionaryEdit.Add(entity.KeyChanged, (TEntity)sender);
				});
		}

		#endregion

		#region CheckChanges, BeforeCommit and Commit

		internal void CheckChanges()
		{
			// Sets of non-EntityBase types skip the hooks and duplicate check.
			if (typeof(EntityBase).IsAssignableFrom(typeof(TEntity)))
			{
				List<TEntity> cache = Changes.ToList();

				cache.Cast<EntityBase>().ForEach(entity => entity.CheckChanges());

				if (HasChanges)
				{
					// Groups the merged view by equality; each entity found more than once is
					// listed, so a committed A plus an equal pending A' puts both in the message.
					List<string> errors = cache.GroupBy(entity => entity).Where(group => group.Count() > 1).SelectMany(group => group.AsEnumerable()).Select(entity => entity.ToString()).ToList();

					if (errors.Any())
						throw new Exception(StringUtils.FormatArgs("{0}Optimistic concurrency exception:{1}{2}", LogName, Environment.NewLine, errors.Join(Environment.NewLine)));
				}
			}
		}

		/// <summary>
		/// Same pass as CheckChanges, but runs each entity's BeforeCommit hook.
		/// </summary>
		internal void BeforeCommit()
		{
			if (typeof(EntityBase).IsAssignableFrom(typeof(TEntity)))
			{
				List<TEntity> cache = Changes.ToList();

				cache.Cast<EntityBase>().ForEach(entity => entity.BeforeCommit());

				if (HasChanges)
				{
					List<string> errors = cache.GroupBy(entity => entity).Where(group => group.Count() > 1).SelectMany(group => group.AsEnumerable()).Select(entity => entity.ToString()).ToList();

					if (errors.Any())
						throw new Exception(StringUtils.FormatArgs("{0}Optimistic concurrency exception:{1}{2}", LogName, Environment.NewLine, errors.Join(Environment.NewLine)));
				}
			}
		}

		internal void Commit()
		{
			// Applies modifications, then removals, then additions, then rebuilds keyed state,
			// clears _changed, raises OnCommitted and stamps _lastCommit.
			ThreadingUtils.LockedInvoke(_entities, () =>
			{
				List<TEntity> modifiedEntities = new List<TEntity>();

				Modified.ForEach(modified =>
				{
					EntityBase entity = modified as EntityBase;

					if (entity.HasPropertyChanges)
					{
						// With identifier X and changes Y the message reads "Type -- X -- Y"; with
						// neither it falls back to ToString.
						string trackingIdentifier = entity.TrackingIdentifier;

						if (StringUtils.IsNullOrEmpty(trackingIdentifier))
							trackingIdentifier = entity.ChangesString;
						else
							trackingIdentifier = trackingIdentifier + " -- " + entity.ChangesString;

						if (StringUtils.IsNullOrEmpty(trackingIdentifier))
							trackingIdentifier = entity.ToString();
						else
							trackingIdentifier = TypeUtils.ToCleanGenericString(entity.GetType()) + " -- " + trackingIdentifier;

						TrackChanges(StringUtils.FormatArgs("{0}Modified -- {1}", LogName, trackingIdentifier));
					}

					// Entities pending removal are not committed here; the removal pass below
					// handles them.
					if (_removed.Value == null || !_removed.Value.Contains(modified))
					{
						bool keyChanged = entity.Key.Enabled && entity.Key.Changed;

						// The hash-set entry is removed before Commit and re-added only after all
						// passes, so it is stored under the hash it has after the key changed.
						if (keyChanged)
							_entitiesHashset.Remove(modified);

						entity.Commit();

						if (keyChanged)
							modifiedEntities.Add(modified);
					}
				});

				if (_removed.Value != null)
					_entities.Intersect(_removed.Value).ForEach(removed =>
					{
						if (!(removed is EntityBase))
							TrackChanges(StringUtils.FormatArgs("{0}Deleted -- {1}", LogName, removed));
						else
						{
							EntityBase entity = removed as EntityBase;

							entity.RemovedFrom(this);

							if (entity.Key.Enabled)
							{
								entity.PropertyChanging -= KeyPropertyChanging;
								entity.PropertyChanged -= KeyPropertyChanged;
							}

							entity.OnChanges -= ChangesHandler;
							entity.TrackingChanges -= EntityTrackingChangesHandler;
							entity.OnDispose -= EntityDisposeHandler;

							string trackingIdentifier = entity.TrackingIdentifier;

							if (StringUtils.IsNullOrEmpty(trackingIdentifier))
								trackingIdentifier = entity.ToString();
							else
								trackingIdentifier = TypeUtils.ToCleanGenericString(entity.GetType()) + " -- " + trackingIdentifier;

							TrackChanges(StringUtils.FormatArgs("{0}Deleted -- {1}", LogName, trackingIdentifier));

							if (entity.IsMainSet(this) && entity.HasPropertyChanges)
								entity.Rollback();
						}

						_removed.Value.Remove(removed);
						_entities.Remove(removed);
						_entitiesHashset.Remove(removed);
					});

				if (_added.Value != null)
					_added.Value.Except(_entities).ForEach(added =>
					{
						if (!(added is EntityBase))
							TrackChanges(StringUtils.FormatArgs("{0}Added -- {1}", LogName, added));
						else
						{
							EntityBase entity = added as EntityBase;

							entity.OnChanges += ChangesHandler;
							entity.TrackingChanges += EntityTrackingChangesHandler;
							entity.OnDispose += EntityDisposeHandler;

							if (!entity.IsMainSet(this))
							{
								string trackingIdentifier = entity.TrackingIdentifier;

								if (StringUtils.IsNullOrEmpty(trackingIdentifier))
									trackingIdentifier = entity.ToString();
								else
									trackingIdentifier = TypeUtils.ToCleanGenericString(entity.GetType()) + " -- " + trackingIdentifier;

								TrackChanges(StringUtils.FormatArgs("{0}Added -- {1}", LogName, trackingIdentifier));
							}
							else
							{
								entity.Commit();

								string changesString = entity.ChangesString;

								if (StringUtils.IsNullOrEmpty(changesString))
									changesString = entity.ToString();
								else
									changesString = TypeUtils.ToCleanGenericString(entity.GetType()) + " -- " + changesString;

								TrackChanges(StringUtils.FormatArgs("{0}Added -- {1}", LogName, changesString));
							}

							entity.AddedTo(this);
						}

						_added.Value.Remove(added);
						_entities.Add(added);
						_entitiesHashset.Add(added);
					});

				modifiedEntities.ForEach(modified => _entitiesHashset.Add(modified));

				// Rebuilt only when a working dictionary exists, meaning keyed edits happened
				// since its last load.
				if (_entitiesDictionaryEdit.Value != null)
					_entitiesDictionary = _entities.ToDictionary(entity => (entity as EntityBase).KeyChanged, entity => entity);

				_changed.Value = false;

				DelegateUtils.SafeInvoke(OnCommitted, this, new EventArgs());

				// Stamped after OnCommitted; any working dictionary loaded earlier is rebuilt on
				// its next access.
				_lastCommit = DateTime.Now;
			});
		}

		#endregion
		#region Rollback

		internal void Rollback()
		{
			// Collects pending additions, pending removals and, when _changed is set, changed
			// committed entities, then rolls each back.
			List<EntityBase> rollbacks = new List<EntityBase>();

			if (_added.Value != null)
			{
				rollbacks.AddRange(_added.Value.Where(entity => entity is EntityBase).Cast<EntityBase>());
				// Additions that never reached _entities drop the key handlers that Add attached.
				_added.Value.Except(ThreadingUtils.LockedInvoke(_entities, () => _entities.ToList())).Where(entity => entity is EntityBase).Cast<EntityBase>().ForEach(entity =>
				{
					if (entity.Key.Enabled)
					{
						entity.PropertyChanging -= KeyPropertyChanging;
						entity.PropertyChanged -= KeyPropertyChanged;
					}
				});
				_added.Value = null;
			}

			if (_removed.Value != null)
			{
				rollbacks.AddRange(_removed.Value.Where(entity => entity is EntityBase).Cast<EntityBase>());
				// Removals still in _entities get back the key handlers that Remove detached.
				_removed.Value.Intersect(ThreadingUtils.LockedInvoke(_entities, () => _entities.ToList())).Where(entity => entity is EntityBase).Cast<EntityBase>().ForEach(entity =>
				{
					if (entity.Key.Enabled)
					{
						entity.PropertyChanging += KeyPropertyChanging;
						entity.PropertyChanged += KeyPropertyChanged;
					}
				});
				_removed.Value = null;
			}

			// Dropping the working dictionary means the next keyed access rebuilds it from
			// committed state.
			_entitiesDictionaryEdit.Value = null;

			if (_changed.Value)
				ThreadingUtils.LockedInvoke(_entities, () =>
				{
					rollbacks.AddRange(_entities.Where(entity => entity is EntityBase).Cast<EntityBase>().Where(entity => entity.HasChanges));
				});

			rollbacks.ForEach(entity => entity.Rollback());

			_changed.Value = false;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Looks up the stored instance whose key matches a probe entity marked as EntityKey;
		/// throws when no match exists.
		/// </summary>
		public TEntity this[TEntity entityKey]
		{
			get
			{
				if (!ContainsKey(entityKey))
					throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entity not found ({1})", LogName, entityKey));

				TEntity result = default(TEntity);

				EntityKeyAction(entityKey, key =>
				{
					// Reads the working dictionary only when one exists, so a lookup does not
					// force a rebuild.
					result = _entitiesDictionaryEdit.Value != null ? EntitiesDictionaryEdit[key] : _entitiesDictionary[key];
				});

				return result;
			}
		}

		public bool ContainsKey(TEntity entityKey)
		{
			if (entityKey == null)
				throw new ArgumentNullException(nameof(entityKey));

			// Only an EntityBase marked EntityKey may be used as a probe.
			if (entityKey is EntityBase && !(entityKey as EntityBase).EntityKey)
				throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entity not marked as entitykey ({1})", LogName, entityKey));

			bool result = false;

			// A disabled key, or a non-EntityBase entity, makes EntityKeyAction return false,
			// which throws here.
			if (!EntityKeyAction(entityKey, key =>
			{
				result = _entitiesDictionaryEdit.Value != null ? EntitiesDictionaryEdit.ContainsKey(key) : _entitiesDictionary.ContainsKey(key);
			}))
				throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entity key disabled", LogName));

			return result;
		}

		public void Add(TEntity entity)
		{
			// Keyed entities are checked for a duplicate key in the working dictionary and get key
			// handlers; other entities fall back to membership checks.
			if (!EntityKeyAction(entity, key =>
			{
				if (EntitiesDictionaryEdit.ContainsKey(key))
					throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entity already present ({1})", LogName, entity));

				EntitiesDictionaryEdit.Add(key, entity);

				(entity as EntityBase).PropertyChanging += KeyPropertyChanging;
				(entity as EntityBase).PropertyChanged += KeyPropertyChanged;
			}))
			{
				// A committed entity may be re-added only if it is pending removal.
				if (!Removed.Contains(entity) && ThreadingUtils.LockedInvoke(_entities, () => _entitiesHashset.Contains(entity)))
					throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entity already present ({1})", LogName, entity));

				if (Added.Contains(entity))
					throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entity already present ({1})", LogName, entity));
			}

			// An entity pending removal is un-removed instead of added; for EntityBase the pending
			// one must be the same instance by UniqueID.
			if (!Removed.Contains(entity))
				Added.Add(entity);
			else if (!(entity is EntityBase))
				Removed.Remove(entity);
			else
			{
				TEntity removedEntity = Removed.Single(removed => removed.Equals(entity));

				if ((entity as EntityBase).UniqueID != (removedEntity as EntityBase).UniqueID)
					throw new Exception(StringUtils.FormatArgs("Cannot add a different instance of the entity, already present before with the same key: {0}", entity));

				Removed.Remove(removedEntity);
			}

			DelegateUtils.SafeInvoke(AddedEntity, this, new EntityEventArgs<TEntity>(entity));
		}

		public void AddRange(IEnumerable<TEntity> entities)
		{
			// Skips entities already pending addition; each other goes through Add, so an
			// exception stops the loop with earlier entities already added.
			entities.Except(Added).ForEach(entity => Add(entity));
		}

		public void Remove(TEntity entity)
		{
			// Mirrors Add: the key leaves the working dictionary and loses its handlers, or
			// unkeyed entities are checked for membership.
			if (!EntityKeyAction(entity, key =>
			{
				if (!EntitiesDictionaryEdit.ContainsKey(key))
					throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entity not found for removal ({1})", LogName, entity));

				EntitiesDictionaryEdit.Remove(key);

				(entity as EntityBase).PropertyChanging -= KeyPropertyChanging;
				(entity as EntityBase).PropertyChanged -= KeyPropertyChanged;
			}))
			{
				if (!Added.Contains(entity) && !ThreadingUtils.LockedInvoke(_entities, () => _entitiesHashset.Contains(entity)))
					throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entity not found for removal ({1})", LogName, entity));

				if (Removed.Contains(entity))
					throw new InvalidOperationException(StringUtils.FormatArgs("{0}Entity not found for removal ({1})", LogName, entity));
			}

			// Removing a pending addition cancels it; otherwise the entity becomes pending
			// removal.
			if (Added.Contains(entity))
				Added.Remove(entity);
			else
				Removed.Add(entity);

			DelegateUtils.SafeInvoke(RemovedEntity, this, new EntityEventArgs<TEntity>(entity));
		}

		public void RemoveRange(IEnumerable<TEntity> entities)
		{
			// Skips entities already pending removal.
			entities.Except(Removed).ForEach(entity => Remove(entity));
		}

		public void RemoveAll(Predicate<TEntity> match)
		{
			// Changes returns a fresh list, so removals during the pass do not disturb its
			// enumeration.
			RemoveRange(Changes.Where(entity => match(entity)));
		}

		public void Clear()
		{
			RemoveRange(Changes);
		}

		public IQueryable<TEntity> Query(Expression<Func<TEntity, bool>> predicate)
		{
			IQueryable<TEntity> result = new StaticQueryable(this, predicate);
			return result;
		}

		protected override void DisposeComponent()
		{
			base.DisposeComponent();

			// Pending edits are rolled back before the committed structures are cleared.
			Rollback();

			ThreadingUtils.LockedInvoke(_entities, () =>
			{
				_entities.Clear();
				_entitiesHashset.Clear();
				_entitiesDictionary.Clear();
			});

			// Resets the ThreadStatic-held state through the disposing call.
			_entitiesDictionaryLocked.Value = _changed.Value = false;
			_added.Value = _removed.Value = null;
			_entitiesDictionaryEdit.Value = null;
			_entitiesDictionaryEditLoad.Value = new DateTime();
		}

		~EntitySet()
		{
			Dispose();
		}

		public override string ToString()
		{
			string result = TypeUtils.ToCleanGenericString(GetType());
			return result;
		}

		#endregion

		#region StaticQueryable

		/// <summary>
		/// Query result tied to the thread that created it; it caches the query and a materialized
		/// list until the set changes.
		/// </summary>
		private class StaticQueryable : IQueryable<TEntity>
		{
			private EntitySet<TEntity> _set = null;
			private Action _refresh = null;
			private Thread _queryThread = Thread.CurrentThread;
			private IQueryable<TEntity> _query = null;
			private IEnumerator<TEntity> _enumerator = null;

			public StaticQueryable(EntitySet<TEntity> set, Expression<Func<TEntity, bool>> predicate)
			{
				_set = set;
				_refresh = () => _query = _set.AsQueryable().Where(predicate);
				_set.OnChanges += OnSetChanges;
				_set.OnCommitted += OnSetCommitted;
			}

			private void OnSetChanges(object sender, EventArgs e)
			{
				ThreadingUtils.LockedInvoke(_set, () =>
				{
					// Drops the cache only for changes on the creating thread that leave the set
					// with pending changes.
					if (_queryThread == Thread.CurrentThread && _set.HasChanges)
					{
						_query = null;
						_enumerator = null;
					}
				});
			}

			private void OnSetCommitted(object sender, EventArgs e)
			{
				if (_queryThread == Thread.CurrentThread)
				{
					// After a commit on the creating thread it detaches, so later changes no
					// longer drop its cache.
					_set.OnChanges -= OnSetChanges;
					_set.OnCommitted -= OnSetCommitted;
				}
			}

			private IQueryable<TEntity> Query
			{
				get
				{
					// Any access from another thread throws.
					if (_queryThread != Thread.CurrentThread)
						throw new InvalidOperationException("Query thread mismatch");

					return ThreadingUtils.LockedInvoke(_set, () =>
					{
						// Rebuilt lazily over the set's merged view whenever the cache was
						// dropped.
						if (_query == null)
							_refresh();

						return _query;
					});
				}
			}

			public Expression Expression
			{
				get
				{
					return Query.Expression;
				}
			}

			public Type ElementType
			{
				get
				{
					return Query.ElementType;
				}
			}

			public IQueryProvider Provider
			{
				get
				{
					return Query.Provider;
				}
			}

			public IEnumerator<TEntity> GetEnumerator()
			{
				// The first call materializes the results; later calls reset and return that same
				// enumerator.
				if (_enumerator == null)
					_enumerator = Query.ToList().GetEnumerator();
				else
					_enumerator.Reset();

				return _enumerator;
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		#endregion

		#region IEnumerable

		public IEnumerator<TEntity> GetEnumerator()
		{
			// Enumerates a snapshot of the merged view, so changes to the set during enumeration
			// do not affect it.
			return Changes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
	}
}
