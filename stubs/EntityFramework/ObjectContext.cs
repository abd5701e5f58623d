// Stands in for the object context part of the Entity Framework v1 runtime (System.Data.Entity,
// namespaces System.Data.Objects and System.Data.EntityClient), backed by PostgreSQL through Npgsql:
// an entity set is the table of that name, a scalar property the column of that name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.EntityClient
{
    public sealed class EntityConnection
    {
        public EntityConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal string ConnectionString;
    }
}

namespace System.Data.Objects
{
    public sealed class ObjectContextOptions
    {
        /// <summary>
        /// The value is only stored and nothing reads it, and no navigation property is ever
        /// loaded; in Entity Framework, turning it on makes navigation properties load on first
        /// access.
        /// </summary>
        public bool LazyLoadingEnabled { get; set; }
    }

    public sealed class ObjectParameter
    {
        public ObjectParameter(string name, object value)
        {
            Name = name;
            Value = value;
            ParameterType = value.GetType();
        }

        public ObjectParameter(string name, Type type)
        {
            Name = name;
            ParameterType = type;
        }

        public string Name { get; private set; }
        public Type ParameterType { get; private set; }
        public object Value { get; set; }
    }

    public sealed class ObjectResult<T> : IEnumerable<T>
    {
        private readonly List<T> rows;

        internal ObjectResult(List<T> rows)
        {
            this.rows = rows;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return rows.GetEnumerator();
        }
    }

    public class ObjectContext
    {
        private readonly string connectionString;
        private readonly Dictionary<string, EntitySet> sets = new Dictionary<string, EntitySet>();
        // Every tracked entity, in the order it was tracked.
        private readonly List<ObjectEntry> entries = new List<ObjectEntry>();
        internal readonly EntityQueryProvider Provider;

        /// <summary>
        /// The string goes straight to Npgsql, including one looked up through "name=", and
        /// defaultContainerName is ignored; Entity Framework expects an entity connection string
        /// that holds metadata and a provider connection string.
        /// </summary>
        public ObjectContext(string connectionString, string defaultContainerName)
        {
            if (connectionString.StartsWith("name=", StringComparison.OrdinalIgnoreCase))
                connectionString = ConfigurationManager.ConnectionStrings[connectionString.Substring(5).Trim()].ConnectionString;
            this.connectionString = connectionString;
            ContextOptions = new ObjectContextOptions();
            Provider = new EntityQueryProvider();
        }

        public ObjectContext(EntityConnection connection, string defaultContainerName)
            : this(connection.ConnectionString, defaultContainerName)
        {
        }

        public ObjectContextOptions ContextOptions { get; private set; }

        public ObjectSet<T> CreateObjectSet<T>(string entitySetName) where T : class
        {
            return new ObjectSet<T>(this, GetSet(entitySetName, typeof(T)));
        }

        public void AddObject(string entitySetName, object entity)
        {
            Add(GetSet(entitySetName, entity.GetType()), (EntityObject)entity);
        }

        public void DeleteObject(object entity)
        {
            ObjectEntry entry = ((EntityObject)entity).Entry;
            if (!IsTracked((EntityObject)entity))
                throw new InvalidOperationException("The object cannot be deleted because it is not attached to this context.");
            if (entry.State == EntryState.Added)
                Detach(entry);
            else
                entry.State = EntryState.Deleted;
        }

        public int SaveChanges()
        {
            List<ObjectEntry> work = entries.Where(e => e.State != EntryState.Unchanged).ToList();
            if (work.Count == 0)
                return 0;
            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                // All inserts run first, then all updates, then all deletes, each in tracking
                // order; Entity Framework orders its commands by the relationships between the
                // entities.
                foreach (ObjectEntry entry in work.Where(e => e.State == EntryState.Added))
                    Insert(connection, entry);
                foreach (ObjectEntry entry in work.Where(e => e.State == EntryState.Modified))
                    Update(connection, entry);
                foreach (ObjectEntry entry in work.Where(e => e.State == EntryState.Deleted))
                    Delete(connection, entry);
                transaction.Commit();
            }
            foreach (ObjectEntry entry in work)
            {
                if (entry.State == EntryState.Deleted)
                {
                    Detach(entry);
                    continue;
                }
                entry.State = EntryState.Unchanged;
                entry.Modified.Clear();
                entry.Set.ByKey[entry.Set.Key.GetValue(entry.Entity)] = entry;
            }
            return work.Count;
        }

        public ObjectResult<T> ExecuteFunction<T>(string functionName, params ObjectParameter[] parameters)
        {
            var rows = new List<T>();
            using (NpgsqlConnection connection = Open())
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;
                var names = new List<string>();
                foreach (ObjectParameter parameter in parameters)
                {
                    string name = "p" + names.Count;
                    names.Add("@" + name);
                    var p = new NpgsqlParameter(name, parameter.Value ?? DBNull.Value);
                    if (parameter.Value == null)
                        p.NpgsqlDbType = DbTypeOf(parameter.ParameterType);
                    command.Parameters.Add(p);
                }
                // The function is queried as a set-returning function, and columns are matched to
                // T's properties by name, ignoring case; unlike Entity Framework, which attaches
                // entity results by default, none of the rows is tracked.
                command.CommandText = "SELECT * FROM " + Quote(functionName) + "(" + string.Join(", ", names) + ")";
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T row = Activator.CreateInstance<T>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            PropertyInfo property = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                            if (property != null && property.CanWrite)
                                property.SetValue(row, ConvertValue(reader.GetValue(i), property.PropertyType));
                        }
                        rows.Add(row);
                    }
                }
            }
            return new ObjectResult<T>(rows);
        }

        internal EntitySet GetSet(string name, Type type)
        {
            EntitySet set;
            if (!sets.TryGetValue(name, out set))
            {
                set = new EntitySet(name, type);
                sets[name] = set;
            }
            return set;
        }

        internal void Add(EntitySet set, EntityObject entity)
        {
            if (!IsTracked(entity))
                Track(set, entity, EntryState.Added);
        }

        internal void Attach(EntitySet set, EntityObject entity)
        {
            if (IsTracked(entity))
                return;
            ObjectEntry entry;
            // Entity Framework's Attach throws InvalidOperationException when an object with the
            // same key is already tracked; here no error is raised.
            if (set.ByKey.TryGetValue(set.Key.GetValue(entity), out entry))
            {
                // Another instance with this key is tracked: this one takes its place.
                entry.Entity.Entry = null;
                entry.Entity = entity;
                entry.State = EntryState.Unchanged;
                entry.Modified.Clear();
                entity.Entry = entry;
                return;
            }
            Track(set, entity, EntryState.Unchanged);
        }

        internal EntityObject ApplyCurrentValues(EntitySet set, EntityObject model)
        {
            object key = set.Key.GetValue(model);
            ObjectEntry entry;
            if (!set.ByKey.TryGetValue(key, out entry))
                entry = entries.FirstOrDefault(e => e.Set == set && e.State == EntryState.Added && Equals(set.Key.GetValue(e.Entity), key));
            if (entry == null)
                throw new InvalidOperationException("No object with the key " + key + " is tracked in the entity set " + set.Name + ".");
            foreach (PropertyInfo column in set.Columns)
            {
                if (column == set.Key)
                    continue;
                object value = column.GetValue(model);
                if (!Equals(column.GetValue(entry.Entity), value))
                    column.SetValue(entry.Entity, value);
            }
            return entry.Entity;
        }

        // Reads the table's rows into tracked instances; an already tracked key keeps its instance.
        internal List<T> Load<T>(EntitySet set)
        {
            var list = new List<T>();
            int keyIndex = Array.IndexOf(set.Columns, set.Key);
            var addedKeys = new HashSet<object>(entries.Where(e => e.Set == set && e.State == EntryState.Added).Select(e => set.Key.GetValue(e.Entity)));
            using (NpgsqlConnection connection = Open())
            using (var command = new NpgsqlCommand("SELECT " + string.Join(", ", set.Columns.Select(c => Quote(c.Name))) + " FROM " + Quote(set.Name), connection))
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object key = ConvertValue(reader.GetValue(keyIndex), set.Key.PropertyType);
                    ObjectEntry entry;
                    if (set.ByKey.TryGetValue(key, out entry))
                    {
                        list.Add((T)(object)entry.Entity);
                        continue;
                    }
                    if (addedKeys.Contains(key))
                        continue;
                    var entity = (EntityObject)Activator.CreateInstance(set.Type);
                    for (int i = 0; i < set.Columns.Length; i++)
                        set.Columns[i].SetValue(entity, ConvertValue(reader.GetValue(i), set.Columns[i].PropertyType));
                    Track(set, entity, EntryState.Unchanged);
                    list.Add((T)(object)entity);
                }
            }
            return list;
        }

        private bool IsTracked(EntityObject entity)
        {
            EntitySet set;
            return entity.Entry != null && sets.TryGetValue(entity.Entry.Set.Name, out set) && set == entity.Entry.Set;
        }

        private void Track(EntitySet set, EntityObject entity, EntryState state)
        {
            var entry = new ObjectEntry { Set = set, Entity = entity, State = state };
            entity.Entry = entry;
            entries.Add(entry);
            if (state != EntryState.Added)
                set.ByKey[set.Key.GetValue(entity)] = entry;
        }

        private void Detach(ObjectEntry entry)
        {
            entries.Remove(entry);
            ObjectEntry keyed;
            object key = entry.Set.Key.GetValue(entry.Entity);
            if (entry.Set.ByKey.TryGetValue(key, out keyed) && keyed == entry)
                entry.Set.ByKey.Remove(key);
            entry.Entity.Entry = null;
        }

        private void Insert(NpgsqlConnection connection, ObjectEntry entry)
        {
            EntitySet set = entry.Set;
            var columns = new List<string>();
            var values = new List<string>();
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;
                foreach (PropertyInfo column in set.Columns)
                {
                    object value = column.GetValue(entry.Entity);
                    // A key left at 0 is assigned by the database (identity).
                    if (column == set.Key && Convert.ToInt64(value) == 0)
                        continue;
                    columns.Add(Quote(column.Name));
                    values.Add("@p" + values.Count);
                    command.Parameters.AddWithValue("p" + (values.Count - 1), value ?? DBNull.Value);
                }
                // RETURNING always reads the key back; Entity Framework sends or reads back a key
                // according to its StoreGeneratedPattern, not according to whether it is 0.
                command.CommandText = "INSERT INTO " + Quote(set.Name) + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ") RETURNING " + Quote(set.Key.Name);
                set.Key.SetValue(entry.Entity, ConvertValue(command.ExecuteScalar(), set.Key.PropertyType));
            }
        }

        private void Update(NpgsqlConnection connection, ObjectEntry entry)
        {
            EntitySet set = entry.Set;
            using (var command = new NpgsqlCommand())
            {
                command.Connection = connection;
                var assignments = new List<string>();
                foreach (PropertyInfo column in set.Columns.Where(c => entry.Modified.Contains(c.Name)))
                {
                    assignments.Add(Quote(column.Name) + " = @p" + assignments.Count);
                    command.Parameters.AddWithValue("p" + (assignments.Count - 1), column.GetValue(entry.Entity) ?? DBNull.Value);
                }
                command.Parameters.AddWithValue("key", set.Key.GetValue(entry.Entity));
                command.CommandText = "UPDATE " + Quote(set.Name) + " SET " + string.Join(", ", assignments) + " WHERE " + Quote(set.Key.Name) + " = @key";
                // The count of affected rows is discarded, so an update or delete that matches no
                // row passes without error; Entity Framework throws OptimisticConcurrencyException
                // in that case.
                command.ExecuteNonQuery();
            }
        }

        private void Delete(NpgsqlConnection connection, ObjectEntry entry)
        {
            EntitySet set = entry.Set;
            using (var command = new NpgsqlCommand("DELETE FROM " + Quote(set.Name) + " WHERE " + Quote(set.Key.Name) + " = @key", connection))
            {
                command.Parameters.AddWithValue("key", set.Key.GetValue(entry.Entity));
                command.ExecuteNonQuery();
            }
        }

        private NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }

        private static NpgsqlDbType DbTypeOf(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(long)) return NpgsqlDbType.Bigint;
            if (type == typeof(int)) return NpgsqlDbType.Integer;
            if (type == typeof(decimal)) return NpgsqlDbType.Numeric;
            if (type == typeof(bool)) return NpgsqlDbType.Boolean;
            if (type == typeof(DateTime)) return NpgsqlDbType.Timestamp;
            return NpgsqlDbType.Text;
        }

        internal static object ConvertValue(object value, Type type)
        {
            if (value == null || value is DBNull)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
                return value;
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }

    // An entity set: the table of that name, its mapped columns and key, and the tracked entities by key.
    internal sealed class EntitySet
    {
        public EntitySet(string name, Type type)
        {
            Name = name;
            Type = type;
            Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), true).Length > 0).ToArray();
            // Only the first property marked as a key is used, whereas Entity Framework keys an
            // entity by all of its key properties.
            Key = Columns.First(p => ((EdmScalarPropertyAttribute)p.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), true)[0]).EntityKeyProperty);
        }

        public readonly string Name;
        public readonly Type Type;
        public readonly PropertyInfo[] Columns;
        public readonly PropertyInfo Key;
        public readonly Dictionary<object, ObjectEntry> ByKey = new Dictionary<object, ObjectEntry>();
    }

    internal enum EntryState { Added, Unchanged, Modified, Deleted }

    internal sealed class ObjectEntry
    {
        public EntitySet Set;
        public EntityObject Entity;
        public EntryState State;
        public readonly HashSet<string> Modified = new HashSet<string>();

        public void PropertyChanged(string property)
        {
            // A change to the key is simply not recorded here; Entity Framework throws
            // InvalidOperationException when the key of a tracked entity is changed.
            if ((State == EntryState.Unchanged || State == EntryState.Modified) && property != Set.Key.Name)
            {
                Modified.Add(property);
                State = EntryState.Modified;
            }
        }
    }
}
