// Stands in for ObjectSet<T> and LINQ to Entities of the Entity Framework v1 runtime
// (System.Data.Entity, namespace System.Data.Objects): a query over entity sets reads each set's
// table into tracked instances when it runs and is then answered in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace System.Data.Objects
{
    public class ObjectSet<T> : IQueryable<T> where T : class
    {
        private readonly ObjectContext context;
        private readonly EntitySet set;

        internal ObjectSet(ObjectContext context, EntitySet set)
        {
            this.context = context;
            this.set = set;
        }

        public void AddObject(T entity)
        {
            context.Add(set, (EntityObject)(object)entity);
        }

        public void DeleteObject(T entity)
        {
            context.DeleteObject(entity);
        }

        public void Attach(T entity)
        {
            context.Attach(set, (EntityObject)(object)entity);
        }

        public T ApplyCurrentValues(T currentEntity)
        {
            return (T)(object)context.ApplyCurrentValues(set, (EntityObject)(object)currentEntity);
        }

        internal IQueryable<T> Load()
        {
            return context.Load<T>(set).AsQueryable();
        }

        Type IQueryable.ElementType
        {
            get { return typeof(T); }
        }

        Expression IQueryable.Expression
        {
            get { return Expression.Constant(this); }
        }

        IQueryProvider IQueryable.Provider
        {
            get { return context.Provider; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Load().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    // A query built on entity sets; it runs each time it is enumerated or executed.
    internal sealed class EntityQuery<T> : IOrderedQueryable<T>
    {
        private readonly EntityQueryProvider provider;
        private readonly Expression expression;

        public EntityQuery(EntityQueryProvider provider, Expression expression)
        {
            this.provider = provider;
            this.expression = expression;
        }

        public Type ElementType
        {
            get { return typeof(T); }
        }

        public Expression Expression
        {
            get { return expression; }
        }

        public IQueryProvider Provider
        {
            get { return provider; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)new EnumerableQuery<T>(new SetLoader().Visit(expression))).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    internal sealed class EntityQueryProvider : IQueryProvider
    {
        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            return new EntityQuery<TElement>(this, expression);
        }

        public IQueryable CreateQuery(Expression expression)
        {
            Type element = expression.Type.GetInterfaces().Concat(new[] { expression.Type })
                .First(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
            return (IQueryable)Activator.CreateInstance(typeof(EntityQuery<>).MakeGenericType(element), this, expression);
        }

        public TResult Execute<TResult>(Expression expression)
        {
            Expression loaded = new SetLoader().Visit(expression);
            // Any call that LINQ to Objects can run is accepted, whereas LINQ to Entities throws
            // NotSupportedException for a method it cannot translate to SQL.
            return ((IQueryProvider)new EnumerableQuery<TResult>(loaded)).Execute<TResult>(loaded);
        }

        public object Execute(Expression expression)
        {
            return GetType().GetMethods().First(m => m.Name == "Execute" && m.IsGenericMethod)
                .MakeGenericMethod(expression.Type).Invoke(this, new object[] { expression });
        }
    }

    // Replaces each entity set in a query by its freshly read rows. Where the database would
    // compare a null as never equal, the in-memory query must not throw on it: string
    // Contains/StartsWith/EndsWith on a null are false, and outside Select a cast of a null
    // (int?) to int gives 0, which no key has. In a Select such a cast still throws, as EF does.
    internal sealed class SetLoader : ExpressionVisitor
    {
        private readonly Dictionary<object, Expression> loaded = new Dictionary<object, Expression>();
        private int projecting;

        protected override Expression VisitConstant(ConstantExpression node)
        {
            return Replace(node.Value) ?? node;
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            if (typeof(IQueryable).IsAssignableFrom(node.Type))
            {
                Expression inner = node.Expression;
                while (inner is MemberExpression)
                    inner = ((MemberExpression)inner).Expression;
                if (inner == null || inner is ConstantExpression)
                {
                    Expression replaced = Replace(Evaluate(node));
                    if (replaced != null)
                        return replaced;
                }
            }
            return base.VisitMember(node);
        }

        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            if (node.Method.DeclaringType == typeof(string) && node.Object != null && node.Arguments.Count == 1
                && (node.Method.Name == "Contains" || node.Method.Name == "StartsWith" || node.Method.Name == "EndsWith"))
            {
                Expression target = Visit(node.Object);
                Expression argument = Visit(node.Arguments[0]);
                Expression nothing = Expression.Constant(null, typeof(string));
                return Expression.AndAlso(
                    Expression.AndAlso(Expression.NotEqual(target, nothing), Expression.NotEqual(argument, nothing)),
                    Expression.Call(target, node.Method, argument));
            }
            if (node.Method.Name == "Select" && node.Method.DeclaringType == typeof(Queryable))
            {
                Expression source = Visit(node.Arguments[0]);
                projecting++;
                Expression selector = Visit(node.Arguments[1]);
                projecting--;
                return node.Update(null, new[] { source, selector });
            }
            return base.VisitMethodCall(node);
        }

        protected override Expression VisitUnary(UnaryExpression node)
        {
            if (projecting == 0 && node.NodeType == ExpressionType.Convert && Nullable.GetUnderlyingType(node.Operand.Type) == node.Type)
                return Expression.Call(Visit(node.Operand), "GetValueOrDefault", null);
            return base.VisitUnary(node);
        }

        private Expression Replace(object value)
        {
            if (value == null)
                return null;
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(EntityQuery<>))
                return Visit(((IQueryable)value).Expression);
            if (!type.IsGenericType || type.GetGenericTypeDefinition() != typeof(ObjectSet<>))
                return null;
            Expression rows;
            if (!loaded.TryGetValue(value, out rows))
            {
                object list = type.GetMethod("Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(value, null);
                rows = Expression.Constant(list, typeof(IQueryable<>).MakeGenericType(type.GetGenericArguments()));
                loaded[value] = rows;
            }
            return rows;
        }

        private static object Evaluate(Expression expression)
        {
            if (expression == null)
                return null;
            if (expression is ConstantExpression)
                return ((ConstantExpression)expression).Value;
            var member = (MemberExpression)expression;
            object target = Evaluate(member.Expression);
            var field = member.Member as FieldInfo;
            return field != null ? field.GetValue(target) : ((PropertyInfo)member.Member).GetValue(target);
        }
    }
}
