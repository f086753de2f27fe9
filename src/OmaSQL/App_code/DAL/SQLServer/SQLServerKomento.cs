/*
 * Runs SQL text on SQL Server with the inherited ConnectionString; each call gets its own
 * connection, disposed by its using block even if the command fails.
 */
using System.Data.SqlClient;
using System.Data;

namespace OmaSQL.App_code.DAL.SQLServer {
    class SQLServerKomento : Komento {
        public override DataTable SuoritaKysely(string selectLause) {
            using (SqlConnection cnn = new SqlConnection(ConnectionString)) {
                SqlCommand cmd = new SqlCommand(selectLause, cnn);
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                DataTable tulosTaulu = new DataTable("KyselyTulos");
                
                // Fill opens and closes the connection itself.
                adap.Fill(tulosTaulu);
                
                return tulosTaulu;
            }
        }

        public override int SuoritaEiKysely(string muuLause) {
            using (SqlConnection cnn = new SqlConnection(ConnectionString)) {
                SqlCommand cmd = new SqlCommand(muuLause, cnn);

                // The base ExecuteNonQuery does not open the connection, so it is opened here.
                cnn.Open();
                return ExecuteNonQuery(cmd);
            }
        }
    }
}
