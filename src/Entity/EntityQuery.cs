/*
 * Runs raw SQL on the connection of the session that ActiveRecordMediator.Execute supplies: the
 * current TransactionScope's session, or one opened for this call. Each argument is bound as a
 * named parameter, and each result set fills a DataSet table named from tables.
 */
namespace Entity
{
    using System.Data;
    using Castle.ActiveRecord;
    /// <summary>
    /// SQL查询: 参数依次为 :p0, :p1 ..., 结果集依次装入 tables 指定的表
    /// </summary>
    internal static class EntityQuery
    {
        internal static DataSet Load(string sql, string[] tables, params object[] args)
        {
            return ActiveRecordMediator.Execute(session =>
            {
                using (IDbCommand command = session.Connection.CreateCommand())
                {
                    command.CommandText = sql;
                    for (int i = 0; i < args.Length; i++)
                    {
                        IDbDataParameter parameter = command.CreateParameter();
                        // The name matches the :p placeholders by position, so args (5, 10) bind
                        // p0 = 5 and p1 = 10.
                        parameter.ParameterName = "p" + i;
                        parameter.Value = args[i];
                        command.Parameters.Add(parameter);
                    }
                    DataSet dataSet = new DataSet();
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        // DataSet.Load fills tables in result-set order: the first result set goes
                        // into tables[0], the second into tables[1].
                        dataSet.Load(reader, LoadOption.OverwriteChanges, tables);
                    }
                    return dataSet;
                }
            });
        }
    }
}
