/*
 * Keeps every created object in two static dictionaries keyed by its Guid, one holding the objects
 * and one their nullable ordinals, so every instance and caller shares one in-memory store. Create
 * must come first: it assigns the Guid and registers the object in both dictionaries, after which
 * lookups, Ordinal and Delete work against that shared state, and DeleteAll empties both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Library.Base;
using SYNEMEX.Library.Domain;

namespace SYNEMEX.Library.Tests
{
	public class Identifiable : ISynemexIdentifiable, IPersistentNumericallyOrdered
	{
		#region Protected Members

        protected static readonly Dictionary<Guid, Identifiable> Database = new Dictionary<Guid, Identifiable>();
        protected static readonly Dictionary<Guid, int?> Ordinals = new Dictionary<Guid, int?>();

		#endregion

		#region Public Properties

		public Guid? Id { get; protected set; }

        /// <summary>
        /// Reads and writes through Ordinals by Id, so it throws when Id is null, and reading
        /// throws KeyNotFoundException once the object has been deleted.
        /// </summary>
        public int? Ordinal { get { return Ordinals[Id.Value]; } set { Ordinals[Id.Value] = value; } }

		#endregion

		#region Public Methods

		public string GetQualifiedObjectType()
		{
			return GetType().AssemblyQualifiedName;
		}

		public Guid? GetObjectId()
		{
			return Id;
		}

	    ISynemexIdentifiable ISynemexIdentifiable.GetObjectById(Guid id)
		{
			return GetObjectById(id);
		}

	    List<ISynemexIdentifiable> ISynemexIdentifiable.GetCollectionByIds(List<Guid> ids)
		{
			return GetCollectionByIds(ids);
		}

		public static ISynemexIdentifiable GetObjectById(Guid id)
		{
			return Database.ContainsKey(id) ? Database[id] : null;
		}

		public static List<ISynemexIdentifiable> GetCollectionByIds(List<Guid> ids)
		{
			// Unknown ids are dropped, results keep the order of ids, and a duplicated id appears
			// once per occurrence.
			return ids.Select(GetObjectById).Where(identifiable => identifiable != null).ToList();
		}

		#endregion

        #region Public Methods

        public void Delete()
        {
            if (Id != null)
            {
                if (Ordinals.ContainsKey(Id.Value))
                {
                    Ordinals.Remove(Id.Value);
                }

				Database.Remove(Id.Value);
            }
	    }

        public static void DeleteAll()
        {
            Ordinals.Clear();
            Database.Clear();
        }

        public static List<Identifiable> GetAll()
        {
            // Returns a snapshot list, so later Create or Delete calls do not change it.
            return new List<Identifiable>(Database.Values);
        }

        public static Identifiable Create()
        {
            var item = new Identifiable
				{
					Id = Guid.NewGuid(),
				};

			Database.Add(item.Id.Value, item);
		    Ordinals.Add(item.Id.Value, null);
			return item;
        }

        public static Identifiable GetById(Guid id)
        {
			return GetObjectById(id) as Identifiable;
        }

        public void Save()
        {
        }

        #endregion
	}
}
