/*
 * Keeps an entity's committed property values in a dictionary and stages edits as pending changes
 * with their original values, held in plain fields while the entity is orphaned and in
 * ThreadStatic wrappers once a set has taken it. SetValue stages edits; CheckChanges compares
 * staged originals with committed values to detect conflicts; BeforeCommit, Commit and Rollback
 * then apply or drop them and cascade to every set wired in through Add. Sets call AddedTo and
 * RemovedFrom, which switch the Orphan flag and so the storage in use. Equality and hashing use
 * the entity key when enabled, but only between entities whose type lists intersect.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Common.Utils;

#endregion

namespace FENLEVIA.Common.InMemoryData
{
	#region Class EntityBase

	public abstract class EntityBase: ComponentBase
	{
		#region Static

		#region Fields

		#region _baseTypes

		/// <summary>
		/// Cache from runtime type to the types an instance of it may compare equal with; read and
		/// filled only inside LockedInvoke on the dictionary itself.
		/// </summary>
		private readonly static Dictionary<Type, List<Type>> _baseTypes = new Dictionary<Type, List<Type>>();

		#endregion

		#endregion

		#region Operators

		#region ==

		/// <summary>
		/// Casting the second argument to object selects the mixed overload, which swaps the
		/// arguments into the (object, EntityBase) overload, so every equality test ends in
		/// ObjectUtils.NullableEquals without recursing.
		/// </summary>
		public static bool operator ==(EntityBase entity1, EntityBase entity2)
			{ return entity1 == (object)entity2; }

		public static bool operator ==(EntityBase entity1, object entity2)
			{ return entity2 == entity1; }

		public static bool operator ==(object entity1, EntityBase entity2)
			{ return ObjectUtils.NullableEquals(entity1, entity2); }

		#endregion

		#region !=

		public static bool operator !=(EntityBase entity1, EntityBase entity2)
			{ return entity1 != (object)entity2; }

		public static bool operator !=(EntityBase entity1, object entity2)
			{ return entity2 != entity1; }

		public static bool operator !=(object entity1, EntityBase entity2)
			{ return !(entity1 == entity2); }

		#endregion

		#endregion

		#region Methods

		/// <summary>
		/// Builds the list once per runtime type: the type itself and, when BaseClassEquals is
		/// true, each ancestor up to but excluding EntityBase. For C : B : EntityBase that gives
		/// [C, B]. Since the list is cached by type, BaseClassEquals is read only from the first
		/// instance seen.
		/// </summary>
		private static IEnumerable<Type> EntityBaseTypes(object obj)
		{
			return 
			(
				_baseTypes.LockedInvoke(() =>
				{
					var type = obj.GetType();
					if (!_baseTypes.ContainsKey(type))
					{
						_baseTypes.Add(type, new List<Type>());
						_baseTypes[type].Add(type);
						if (obj is EntityBase && ((EntityBase)obj).BaseClassEquals)
						{
							for (var baseType = type.BaseType; baseType != typeof(EntityBase); baseType = baseType.BaseType)
							{
								_baseTypes[type].Add(baseType);
							}
						}
					}
					return _baseTypes[type];
				})
			);
		}

		#endregion

		#endregion

		#region Public

		#region Properties

		#region EntityKey

		/// <summary>
		/// When true, AddedTo refuses the entity, so it can serve only for lookups.
		/// </summary>
		public bool EntityKey { get; set; } = false;

		#endregion

		#region Orphan

		/// <summary>
		/// True from construction until a set adds the entity; it selects which storage Changes,
		/// Originals and KeyCommitting use.
		/// </summary>
		public bool Orphan { get; private set; }

		#endregion

		#endregion

		#endregion

		#region Private

		#region Fields

		#region Associations

		#region _values

		/// <summary>
		/// Committed values by property name; GetValue falls back to it and CommitInternal writes
		/// to it.
		/// </summary>
		private Dictionary<string, object> _values = new Dictionary<string, object>();

		#endregion

		#region _mainSet

		/// <summary>
		/// The set marked Main that holds this entity, consulted first by IsMainSet.
		/// </summary>
		private IEnumerable _mainSet = null;

		#endregion

		#region _sets

		/// <summary>
		/// Non-main sets in the order they were added; IsMainSet treats the first as main when no
		/// main set exists.
		/// </summary>
		private List<IEnumerable> _sets = new List<IEnumerable>();

		#endregion

		#region _setsChanges

		/// <summary>
		/// One predicate per set passed to Add, queried by HasChanges.
		/// </summary>
		private List<Func<bool>> _setsChanges = new List<Func<bool>>();

		#endregion

		#endregion

		#region State

		#region _orphanChanges

		private Dictionary<string, object> _orphanChanges;

		#endregion

		#region _orphanOriginals

		private Dictionary<string, object> _orphanOriginals;

		#endregion

		#region _changes

		private ThreadStatic<Dictionary<string, object>> _changes = new ThreadStatic<Dictionary<string, object>>();

		#endregion

		#region _originals

		private ThreadStatic<Dictionary<string, object>> _originals = new ThreadStatic<Dictionary<string, object>>();

		#endregion

		#region _committing

		private ThreadStatic<bool> _committing = new ThreadStatic<bool>();

		#endregion

		#region _beforeCommitting

		private ThreadStatic<bool> _beforeCommitting = new ThreadStatic<bool>();

		#endregion

		#region _checkedChanges

		private ThreadStatic<bool> _checkedChanges = new ThreadStatic<bool>();

		#endregion

		#region _orphanKeyCommitting

		private ThreadStatic<bool> _orphanKeyCommitting = new ThreadStatic<bool>();

		#endregion

		#region _keyCommitting

		private ThreadStatic<bool> _keyCommitting = new ThreadStatic<bool>();

		#endregion

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// KeyChanged is built first because the Key constructor takes it.
		/// </summary>
		public EntityBase()
		{
			UniqueID = Guid.NewGuid();
			KeyChanged = new EntityKey(this);
			Key = new EntityKey(this, KeyChanged);
			Orphan = true;
			PropertyChanged += (sender, args) => DelegateUtils.SafeInvoke(OnChanges, sender, args);
		}

		#endregion

		#region Properties

		#region Changes

		/// <summary>
		/// Since the backing store depends on Orphan, a change of Orphan hides the other store's
		/// pending edits rather than moving them.
		/// </summary>
		private Dictionary<string, object> Changes
		{
			get { return Orphan ? _orphanChanges : _changes.Value; }
			set { if (Orphan) _orphanChanges = value; else _changes.Value = value; }
		}

		#endregion

		#region Originals

		private Dictionary<string, object> Originals
		{
			get { return Orphan ? _orphanOriginals : _originals.Value; }
			set { if (Orphan) _orphanOriginals = value; else _originals.Value = value; }
		}

		#endregion

		#region BaseClassEquals

		protected virtual bool BaseClassEquals { get { return false; } }

		#endregion

		#region UniqueID

		internal Guid UniqueID { get; private set; }

		#endregion

		#region Key

		internal EntityKey Key { get; private set; }

		#endregion

		#region KeyChanged

		internal EntityKey KeyChanged { get; private set; }

		#endregion

		#region KeyCommitting

		internal bool KeyCommitting
		{
			get { return Orphan ? _orphanKeyCommitting.Value : _keyCommitting.Value; }
			set { if (Orphan) _orphanKeyCommitting.Value = value; else _keyCommitting.Value = value; }
		}

		#endregion

		#region HasPropertyChanges

		internal bool HasPropertyChanges { get { return Changes != null && Changes.Count > 0; } }

		#endregion

		#region HasChanges

		/// <summary>
		/// Besides this entity's own staged values, any registered set reporting changes counts.
		/// </summary>
		internal bool HasChanges { get { return HasPropertyChanges || _setsChanges.Any(changes => changes()); } }

		#endregion

		#region TrackingIdentifier

		internal string TrackingIdentifier { get { return Key.Enabled ? Key.ToString() : ChangesString; } }

		#endregion

		#region ChangesString

		/// <summary>
		/// Without staged changes, lists committed values plus key properties missing from them,
		/// key properties first then by name, e.g. "Id=7, B=2". With staged changes, lists only
		/// those as "name=committed // staged", e.g. "Name=a // b".
		/// </summary>
		internal string ChangesString
		{
			get
			{
				var parts = new List<string>();
				if (!HasPropertyChanges)
					_values.LockedInvoke
					(
						() =>
							parts.AddRange
							(
								_values
									.Select(pair => new { pair.Key, pair.Value })
									.Union(Key.PropertiesValues.Where(pair => !_values.ContainsKey(pair.Key))
									.Select(pair => new { pair.Key, pair.Value }))
									.OrderByDescending(pair => Key.Contains(pair.Key))
									.ThenBy(pair => pair.Key).Select(pair => StringUtils.FormatArgs("{0}={1}", pair.Key, StringValue(pair.Value)))
							)
					);
				else
					Changes
						.ForEach
						(
							pair =>
							{
								object changed = pair.Value;
								// A null staged value gives no type, so object is used to look up
								// the committed value.
								object original = GetValue(changed?.GetType() ?? typeof(object), pair.Key, false);
								parts.Add(StringUtils.FormatArgs("{0}={1} // {2}", pair.Key, StringValue(original), StringValue(changed)));
							}
						);
				string result = StringUtils.Join(parts, ", ");
				return result;
			}
		}

		#endregion

		#endregion

		#region Internal

		#region Events

		internal event EventHandler OnCheckChanges;
		internal event EventHandler OnBeforeCommit;
		internal event EventHandler OnCommit;
		internal event EventHandler OnRollback;

		#endregion

		#endregion

		#region Methods

		#region Public

		#region GetHashCode

		public sealed override int GetHashCode() { return Key.Enabled ? Key.HashCode : base.GetHashCode(); }

		#endregion

		#region Equals

		public sealed override bool Equals(object obj)
		{
			// A non-entity's list holds only its own type, which never appears in an entity's
			// list, so the cast below is reached only for entities.
			bool result = (obj != null && EntityBaseTypes(this).AnyIntersect(EntityBaseTypes(obj)));
			if (result)
				result = Key.Enabled ? Key.Equals(((EntityBase)obj).Key) : base.Equals(obj);
			return result;
		}

		#endregion

		#region GetValue

		public TValue GetValue<TValue>(string name) { return GetValue<TValue>(name, true); }

		#endregion

		#region SetValue

		public void SetValue<TValue>(string name, TValue value)
		{
			// Compared first with the visible value, so setting the current value raises no
			// events.
			if (!Equals(GetValue<TValue>(name), value))
			{
				KeyCommitting = false;
				RaisePropertyChanging(name);
				// Setting back the committed value drops the staged edit: committed 5, set 7
				// stages original 5 and change 7; setting 5 then removes both.
				if (Equals(GetValue<TValue>(name, false), value))
				{
					Originals?.Remove(name);
					Changes?.Remove(name);
				}
				else
				{
					Originals ??= new Dictionary<string, object>();
					Changes ??= new Dictionary<string, object>();
					// The original is recorded only on the first edit, so CheckChanges compares
					// against the value seen before any of them.
					if (!Originals.ContainsKey(name))
						Originals.Add(name, GetValue<TValue>(name, false));
					Changes.AddOrReplace(name, value);
				}
				RaisePropertyChanged(name);
				KeyCommitting = false;
			}
		}

		#endregion

		#region Add

		/// <summary>
		/// Only a set owned by this entity is accepted; its check, commit, rollback and dispose
		/// then follow this entity's, and its change events are re-raised from here.
		/// </summary>
		public void Add<TEntity>(EntitySet<TEntity> set)
		{
			if (set.RelationOwner != this)
				throw new Exception("Wrong relation owner for a set added to an entity");
			_setsChanges.Add(() => set.HasChanges);
			OnCheckChanges += (sender, args) => set.CheckChanges();
			OnBeforeCommit += (sender, args) => set.BeforeCommit();
			OnCommit += (sender, args) => set.Commit();
			OnRollback += (sender, args) => set.Rollback();
			OnDispose += (sender, args) => set.Dispose();
			set.OnChanges += (sender, args) => DelegateUtils.SafeInvoke(OnChanges, sender, args);
			set.TrackingChanges += (sender, args) => DelegateUtils.SafeInvoke(TrackingChanges, this, args);
		}

		#endregion

		#endregion

		#region Protected

		#region GetValue

		protected TValue GetValue<TValue>(string name, bool changed) { return (TValue)GetValue(typeof(TValue), name, changed); }

		protected object GetValue(Type type, string name) { return GetValue(type, name, true); }

		/// <summary>
		/// Starts from the type's default, takes the staged value when changed is true and one
		/// exists, else the committed value read under lock; a missing name yields the default.
		/// </summary>
		protected object GetValue(Type type, string name, bool changed)
		{
			var result = type.GetDefaultValue();
			var wasChanged = false;
			if (changed)
			{
				var changes = Changes;
				if (wasChanged = (changes != null && changes.ContainsKey(name)))
					result = changes[name];
			}
			if (!wasChanged)
				_values.LockedInvoke
				(
					() =>
					{
						if (_values.ContainsKey(name))
							result = _values[name];
					}
				);
			return result;
		}

		#endregion

		#region CommitInternal

		protected void CommitInternal()
		{
			if (HasPropertyChanges)
			{
				// Iterates a copy because Changes is modified inside the loop.
				_values.LockedInvoke
				(
					() => Changes.ToList().ForEach
					(
						pair =>
						{
							_values.AddOrReplace(pair.Key, pair.Value);
							Changes.Remove(pair.Key);
							Originals.Remove(pair.Key);
						}
					)
				);
				// Nulls the now-empty dictionaries of the current storage.
				RollbackInternal();
			}
		}

		#endregion

		#region RollbackInternal

		protected void RollbackInternal()
		{
			if (Changes != null)
				Changes = null;
			if (Originals != null)
				Originals = null;
		}

		#endregion

		#endregion

		#region Private

		#region StringValue

		/// <summary>
		/// Entities are wrapped in brackets and enum sequences listed as "[A,B]"; null stays null.
		/// </summary>
		private string StringValue(object value)
		{
			string result = null;
			if (value != null)
			{
				result = value.ToString();
				if (value is EntityBase)
					result = "[" + result + "]";
				if (value is IEnumerable<Enum>)
					result = "[" + StringUtils.Join(((IEnumerable<Enum>)value).Select(val => val.ToString()), ",") + "]";
			}
			return result;
		}

		#endregion

		#region Equals

		private bool Equals<TValue>(TValue value1, TValue value2)
			{ return ObjectUtils.NullableEquals(value1, value2); }

		#endregion

		#endregion

		#endregion

		#region Internal

		#region Methods

		#region IsMainSet

		internal bool IsMainSet<TEntity>(EntitySet<TEntity> set)
		{
			if (set == null)
				throw new ArgumentNullException(nameof(set));
			// Without an explicit main set, the only or first-added other set counts as main.
			return set == _mainSet || (_mainSet == null && (!_sets.Any() || _sets.IndexOf(set) == 0));
		}

		#endregion

		#region AddedTo

		internal void AddedTo<TEntity>(EntitySet<TEntity> set)
		{
			if (EntityKey)
				throw new InvalidOperationException("Cannot add an entity marked as entity key. Use it only for research");
			if (set == null)
				throw new ArgumentNullException(nameof(set));
			if (set.Main)
				_mainSet = set;
			else
				if (!_sets.Contains(set))
					_sets.Add(set);
			// From here Changes and Originals read the ThreadStatic storage, not the orphan
			// fields.
			Orphan = false;
		}

		#endregion

		#region RemovedFrom

		internal void RemovedFrom<TEntity>(EntitySet<TEntity> set)
		{
			if (set == null)
				throw new ArgumentNullException(nameof(set));
			if (set == _mainSet)
				_mainSet = null;
			else if (_sets.Contains(set))
				_sets.Remove(set);
			// Pending edits are cleared while Orphan is still false, so it is the set-side storage
			// that gets dropped when the last set leaves.
			if (!Orphan && _mainSet == null && _sets.Count == 0)
			{
				Changes = null;
				Originals = null;
				Orphan = true;
			}
		}

		#endregion

		#region CheckChanges

		/// <summary>
		/// The flag makes the check run once per cycle even if sets call back into it; Commit and
		/// Rollback reset it.
		/// </summary>
		internal void CheckChanges()
		{
			if (!_checkedChanges.Value)
			{
				_checkedChanges.Value = true;
				if (HasChanges)
				{
					if (Originals != null)
					{
						Originals.ToList().ForEach
						(
							pair =>
							{
								// A committed value that differs from the recorded original means
								// another commit changed the field since it was edited here.
								if (!Equals(pair.Value, GetValue(pair.Value?.GetType() ?? typeof(object), pair.Key, false)))
									throw new Exception(StringUtils.FormatArgs("Concurrency exception on field {0} on entity: {1}", pair.Key, this));
							}
						);
					}
					DelegateUtils.SafeInvoke(OnCheckChanges, this, new EventArgs());
				}
			}
		}

		#endregion

		#region BeforeCommit

		/// <summary>
		/// The flag blocks re-entry from sets while the event runs; any failure is wrapped in
		/// UnmanageableException.
		/// </summary>
		internal void BeforeCommit()
		{
			if (!_beforeCommitting.Value)
			{
				try
				{
					_beforeCommitting.Value = true;
					DelegateUtils.SafeInvoke(OnBeforeCommit, this, new EventArgs());
				}
				catch (Exception error)
				{
					throw new UnmanageableException("InMemoryData before commit exception", error);
				}
				finally
				{
					_beforeCommitting.Value = false;
				}
			}
		}

		#endregion

		#region Commit

		internal void Commit()
		{
			if (!_committing.Value)
			{
				try
				{
					// Resetting the check and before-commit flags lets the next cycle run them
					// again.
					_checkedChanges.Value = false;
					_beforeCommitting.Value = false;
					_committing.Value = true;
					CommitInternal();
					DelegateUtils.SafeInvoke(OnCommit, this, new EventArgs());
				}
				catch (Exception error)
				{
					throw new UnmanageableException("InMemoryData commit exception", error);
				}
				finally
				{
					_committing.Value = false;
				}
			}
		}

		#endregion

		#region Rollback

		/// <summary>
		/// Unlike Commit, no guard here: every call clears flags and staged values and raises
		/// OnRollback.
		/// </summary>
		internal void Rollback()
		{
			_checkedChanges.Value = false;
			_beforeCommitting.Value = false;
			_committing.Value = false;
			RollbackInternal();
			DelegateUtils.SafeInvoke(OnRollback, this, new EventArgs());
		}

		#endregion

		#endregion

		#endregion

		#region Protected


		#region Methods

		#region DisposeComponent

		protected override void DisposeComponent()
		{
			base.DisposeComponent();
			// Only the ThreadStatic storage is cleared; orphan changes and originals stay as they
			// were.
			_orphanKeyCommitting.Value = _keyCommitting.Value = _checkedChanges.Value = _beforeCommitting.Value = _committing.Value = false;
			_changes.Value = _originals.Value = null;
		}

		#endregion

		#endregion

		#region Destructor

		~EntityBase() { Dispose(); }

		#endregion

		#region Events

		public event EventHandler OnChanges;
		public event DebugEventHandler TrackingChanges;
		
		#endregion

		#endregion

		#endregion
	}

	#endregion
}
