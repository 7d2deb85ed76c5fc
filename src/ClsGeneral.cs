using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// Data access on SQL Server for Process: runs T-SQL on the connection string it is given.
    /// </summary>
    class ClsGeneral
    {
        #region Fields

        private string _ConnectionString { get; set; }

        #endregion

        #region Constructor

        public ClsGeneral(string ConnectionString)
        {
            _ConnectionString = ConnectionString;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Opens a connection, fills one DataTable with the result of Sql and returns it.
        /// </summary>
        public DataTable ReturnDataTable(string Sql)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(_ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(Sql, con))
            {
                adapter.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// The database server's clock.
        /// </summary>
        public DateTime ServerDate()
        {
            DataTable dt = ReturnDataTable("SELECT GETDATE()");
            return Convert.ToDateTime(dt.Rows[0][0]);
        }

        #endregion
    }
}
