// Stands in for the entity classes part of the Entity Framework v1 runtime (System.Data.Entity,
// namespace System.Data.Objects.DataClasses): the base class, attributes and navigation holders
// that the generated entity code uses. Navigation properties are never loaded.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Data.Objects.DataClasses
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EdmEntityTypeAttribute : Attribute
    {
        public string NamespaceName { get; set; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EdmScalarPropertyAttribute : Attribute
    {
        public bool EntityKeyProperty { get; set; }
        public bool IsNullable { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EdmRelationshipNavigationPropertyAttribute : Attribute
    {
        public EdmRelationshipNavigationPropertyAttribute(string relationshipNamespaceName, string relationshipName, string targetRoleName)
        {
            RelationshipNamespaceName = relationshipNamespaceName;
            RelationshipName = relationshipName;
            TargetRoleName = targetRoleName;
        }

        public string RelationshipNamespaceName { get; private set; }
        public string RelationshipName { get; private set; }
        public string TargetRoleName { get; private set; }
    }

    [Serializable]
    public abstract class StructuralObject
    {
        public static T SetValidValue<T>(T value)
        {
            return value;
        }

        // A null for a NOT NULL column is left for the database to refuse.
        public static string SetValidValue(string value, bool isNullable)
        {
            return value;
        }
    }

    public interface IEntityWithRelationships
    {
        RelationshipManager RelationshipManager { get; }
    }

    [Serializable]
    public abstract class EntityObject : StructuralObject, IEntityWithRelationships
    {
        [NonSerialized]
        internal ObjectEntry Entry;

        [NonSerialized]
        private RelationshipManager relationships;

        RelationshipManager IEntityWithRelationships.RelationshipManager
        {
            get
            {
                if (relationships == null)
                    relationships = new RelationshipManager();
                return relationships;
            }
        }

        /// <summary>
        /// In this stub the body is empty. The Entity Framework instead tells its change tracker,
        /// and it throws InvalidOperationException when a key property of an attached entity is
        /// changed.
        /// </summary>
        protected void ReportPropertyChanging(string property)
        {
        }

        /// <summary>
        /// This stub only notifies Entry when one is set, whereas the Entity Framework also raises
        /// the PropertyChanged event.
        /// </summary>
        protected void ReportPropertyChanged(string property)
        {
            if (Entry != null)
                Entry.PropertyChanged(property);
        }
    }

    public class RelationshipManager
    {
        private readonly Dictionary<string, object> related = new Dictionary<string, object>();

        public EntityReference<T> GetRelatedReference<T>(string relationshipName, string targetRoleName) where T : class
        {
            object value;
            if (!related.TryGetValue(relationshipName + "/" + targetRoleName, out value))
            {
                value = new EntityReference<T>();
                related[relationshipName + "/" + targetRoleName] = value;
            }
            return (EntityReference<T>)value;
        }

        public EntityCollection<T> GetRelatedCollection<T>(string relationshipName, string targetRoleName) where T : class
        {
            object value;
            if (!related.TryGetValue(relationshipName + "/" + targetRoleName, out value))
            {
                value = new EntityCollection<T>();
                related[relationshipName + "/" + targetRoleName] = value;
            }
            return (EntityCollection<T>)value;
        }

        public void InitializeRelatedReference<T>(string relationshipName, string targetRoleName, EntityReference<T> entityReference) where T : class
        {
            related[relationshipName + "/" + targetRoleName] = entityReference;
        }

        public void InitializeRelatedCollection<T>(string relationshipName, string targetRoleName, EntityCollection<T> entityCollection) where T : class
        {
            related[relationshipName + "/" + targetRoleName] = entityCollection;
        }
    }

    [Serializable]
    public sealed class EntityReference<T> where T : class
    {
        public T Value { get; set; }
    }

    [Serializable]
    public sealed class EntityCollection<T> : IEnumerable<T> where T : class
    {
        /// <summary>
        /// Nothing in this stub adds to items, so every collection enumerates empty. The Entity
        /// Framework's collection can be loaded from the database and added to.
        /// </summary>
        private readonly List<T> items = new List<T>();

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
