// Stand-in for Castle ActiveRecord, which no registry here serves: only the members that UDS calls,
// written from those callers. The work is handed on to NHibernate (mapping by code) and Npgsql.
namespace Castle.ActiveRecord
{
    using System;
    using System.Linq;
    using System.Reflection;
    using NHibernate;
    using NHibernate.Cfg;
    using NHibernate.Criterion;
    using NHibernate.Mapping.ByCode;

    /// <summary>The table of an entity.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ActiveRecordAttribute : Attribute
    {
        public ActiveRecordAttribute(string table) { Table = table; }
        public string Table { get; private set; }
    }

    /// <summary>The column of a property.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyAttribute : Attribute
    {
        public PropertyAttribute(string column) { Column = column; }
        public string Column { get; private set; }
    }

    /// <summary>The column of the key, whose value the database gives on insert.</summary>
    public class PrimaryKeyAttribute : PropertyAttribute
    {
        public PrimaryKeyAttribute(string column) : base(column) { }
    }

    public static class ActiveRecordStarter
    {
        internal static ISessionFactory SessionFactory;

        /// <summary>Maps the entity types by their attributes, with the hibernate-configuration section of the config file.</summary>
        public static void Initialize(params Type[] types)
        {
            ConventionModelMapper mapper = new ConventionModelMapper();
            mapper.IsEntity((type, declared) => types.Contains(type));
            mapper.IsRootEntity((type, declared) => types.Contains(type));
            mapper.IsPersistentId((member, declared) => member.IsDefined(typeof(PrimaryKeyAttribute), false));
            mapper.BeforeMapClass += (inspector, type, map) =>
            {
                map.Table(type.GetCustomAttribute<ActiveRecordAttribute>().Table);
                map.Lazy(false);
                map.Id(id =>
                {
                    id.Column(type.GetProperties().Select(p => p.GetCustomAttribute<PrimaryKeyAttribute>()).First(a => a != null).Column);
                    // This stub always maps the key as identity. Castle's [PrimaryKey] defaults to
                    // native generation.
                    id.Generator(Generators.Identity);
                });
            };
            mapper.BeforeMapProperty += (inspector, member, map) => map.Column(member.LocalMember.GetCustomAttribute<PropertyAttribute>().Column);
            Configuration configuration = new Configuration().Configure();
            configuration.AddMapping(mapper.CompileMappingFor(types));
            SessionFactory = configuration.BuildSessionFactory();
        }
    }

    public static class ActiveRecordMediator
    {
        /// <summary>Runs the work in the session of the current TransactionScope, else in a session of its own.</summary>
        public static TResult Execute<TResult>(Func<ISession, TResult> work)
        {
            if (TransactionScope.Current != null)
            {
                return work(TransactionScope.Current.Session);
            }
            using (ISession session = ActiveRecordStarter.SessionFactory.OpenSession())
            {
                return work(session);
            }
        }
    }

    public abstract class ActiveRecordBase<T> where T : class
    {
        public static T Find(object id)
        {
            return ActiveRecordMediator.Execute(session => session.Get<T>(id));
        }

        public static T[] FindAll(params ICriterion[] criteria)
        {
            return ActiveRecordMediator.Execute(session =>
            {
                ICriteria query = session.CreateCriteria<T>();
                foreach (ICriterion criterion in criteria)
                {
                    query.Add(criterion);
                }
                return query.List<T>().ToArray();
            });
        }

        /// <summary>Inserts an object without a key, updates one whose key is set.</summary>
        public void Save()
        {
            ActiveRecordMediator.Execute(session => { session.SaveOrUpdate(this); session.Flush(); return this; });
        }

        public void Delete()
        {
            ActiveRecordMediator.Execute(session => { session.Delete(this); session.Flush(); return this; });
        }
    }

    /// <summary>The work inside it is committed when the scope voted commit, and rolled back otherwise.</summary>
    public class TransactionScope : IDisposable
    {
        [ThreadStatic]
        internal static TransactionScope Current;
        internal readonly ISession Session = ActiveRecordStarter.SessionFactory.OpenSession();
        private readonly ITransaction transaction;
        /// <summary>
        /// Without a vote, this stub rolls back on Dispose. Castle's TransactionScope commits
        /// unless VoteRollBack was called.
        /// </summary>
        private bool commit;

        public TransactionScope()
        {
            transaction = Session.BeginTransaction();
            // Each new scope replaces Current, and Dispose clears it, so an outer scope is not
            // restored the way Castle's nested scopes are.
            Current = this;
        }

        public void VoteCommit() { commit = true; }

        public void VoteRollBack() { commit = false; }

        public void Dispose()
        {
            Current = null;
            if (commit)
            {
                transaction.Commit();
            }
            else
            {
                transaction.Rollback();
            }
            Session.Dispose();
        }
    }
}
