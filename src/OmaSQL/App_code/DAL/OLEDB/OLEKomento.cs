/*
 * Runs SQL text through OLE DB with the inherited ConnectionString, each call on its own
 * connection that the using block disposes on return or exception.
 */
using System.Data.OleDb;
using System.Data;

namespace OmaSQL.App_code.DAL.OLEDB {
    class OLEKomento : Komento {
        public override DataTable SuoritaKysely(string selectLause) {
            using (OleDbConnection cnn = new OleDbConnection(ConnectionString)) {
                OleDbCommand cmd = new OleDbCommand(selectLause, cnn);
                OleDbDataAdapter adap = new OleDbDataAdapter(cmd);
                DataTable tulosTaulu = new DataTable("KyselyTulos");

                // Fill opens and recloses the still-closed connection itself, so no Open is
                // needed.
                adap.Fill(tulosTaulu);

                return tulosTaulu;
            }
        }

        public override int SuoritaEiKysely(string muuLause) {
            using (OleDbConnection cnn = new OleDbConnection(ConnectionString)) {
                OleDbCommand cmd = new OleDbCommand(muuLause, cnn);

                // ExecuteNonQuery, unlike Fill, needs an open connection.
                cnn.Open();
                return ExecuteNonQuery(cmd);
            }
        }
    }
}
