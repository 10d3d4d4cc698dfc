using System;
using System.Collections.Generic;
using System.Configuration;
using Npgsql;

namespace DAL
{
    /// <summary>
    /// Data access for table Shippers, over the connection string named Shippers in the config file.
    /// </summary>
    public class Shippers
    {
        private const string Select = "SELECT ShipperID, CompanyName, Phone FROM Shippers";

        private static NpgsqlConnection Open()
        {
            NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Shippers"].ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Runs sql on a new connection, with values as the parameters @p0, @p1 and on.
        /// </summary>
        private static T Execute<T>(string sql, Func<NpgsqlCommand, T> run, params object[] values)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                return run(cmd);
            }
        }

        private static List<Model.Shippers> Read(NpgsqlCommand cmd)
        {
            List<Model.Shippers> list = new List<Model.Shippers>();
            using (NpgsqlDataReader r = cmd.ExecuteReader())
                while (r.Read())
                    list.Add(new Model.Shippers { ShipperID = r.GetInt32(0), CompanyName = r.GetString(1), Phone = r.IsDBNull(2) ? null : r.GetString(2) });
            return list;
        }

        /// <summary>
        /// strWhere is SQL text, placed as given; null means no filter.
        /// </summary>
        private static string Where(string strWhere)
        {
            return string.IsNullOrEmpty(strWhere) ? "" : " WHERE " + strWhere;
        }

        /// <summary>
        /// Returns the new ShipperID.
        /// </summary>
        public int Add(Model.Shippers model)
        {
            return Execute("INSERT INTO Shippers (CompanyName, Phone) VALUES (@p0, @p1) RETURNING ShipperID", cmd => (int)cmd.ExecuteScalar(), model.CompanyName, model.Phone);
        }

        public bool Update(Model.Shippers model)
        {
            return Execute("UPDATE Shippers SET CompanyName = @p0, Phone = @p1 WHERE ShipperID = @p2", cmd => cmd.ExecuteNonQuery() > 0, model.CompanyName, model.Phone, model.ShipperID);
        }

        public bool Delete(int ShipperID)
        {
            return Execute("DELETE FROM Shippers WHERE ShipperID = @p0", cmd => cmd.ExecuteNonQuery() > 0, ShipperID);
        }

        public bool Exists(int ShipperID)
        {
            return GetModel(ShipperID) != null;
        }

        /// <summary>
        /// Null when no row has this number.
        /// </summary>
        public Model.Shippers GetModel(int ShipperID)
        {
            List<Model.Shippers> list = Execute(Select + " WHERE ShipperID = @p0", Read, ShipperID);
            return list.Count > 0 ? list[0] : null;
        }

        public List<Model.Shippers> GetList()
        {
            return Execute(Select + " ORDER BY ShipperID", Read);
        }

        public int GetCount(string strWhere)
        {
            return Execute("SELECT count(*) FROM Shippers" + Where(strWhere), cmd => Convert.ToInt32(cmd.ExecuteScalar()));
        }

        /// <summary>
        /// Page pageIndex, counted from 1, of rows ordered by the column orderBy.
        /// </summary>
        public List<Model.Shippers> GetPageList(int pageSize, int pageIndex, string orderBy, bool isAsc, string strWhere)
        {
            return Execute(Select + Where(strWhere) + " ORDER BY " + orderBy + (isAsc ? "" : " DESC") + " LIMIT @p0 OFFSET @p1", Read, pageSize, (pageIndex - 1) * pageSize);
        }

        /// <summary>
        /// Two inserts in one transaction, committed together; on a database error it rolls back and returns false.
        /// </summary>
        public bool TestTrans()
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlTransaction tran = conn.BeginTransaction())
            {
                try
                {
                    foreach (string name in new[] { "Trans 1", "Trans 2" })
                    {
                        NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO Shippers (CompanyName) VALUES (@p0)", conn, tran);
                        cmd.Parameters.AddWithValue("p0", name);
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                    return true;
                }
                catch (NpgsqlException)
                {
                    tran.Rollback();
                    return false;
                }
            }
        }
    }
}
