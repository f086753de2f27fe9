using System;
using System.Data;
using OmaSQL.Properties;
using OmaSQL.App_code.DAL.SQLServer;
using OmaSQL.App_code.DAL.OLEDB;

namespace OmaSQL.App_code.DAL {
    /// <summary>
    /// Abstrakti luokka SQL-kyselyjen suorittamiseksi. Tukee SQL Serveria ja OLEDB-yhteyttä.
    /// </summary>
    internal abstract class Komento : DataAccess {
        static Komento _instanssi = null;

        /// <summary>
        /// Suorita kysely, joka palauttaa DataTaulun.
        /// </summary>
        public abstract DataTable SuoritaKysely(string selectLause);
        
        /// <summary>
        /// Suorita kysely, joka ei palauta tulosta.
        /// </summary>
        public abstract int SuoritaEiKysely(string muuLause);
        
        /// <summary>
        /// Luo singleton-instanssi kyselyjen suorittajasta.
        /// </summary>
        public static Komento Instanssi {
            get {
                string tyyppi = Settings.Default.TietokannanTyyppi;
                // The full type name is built from this namespace plus the setting, so the setting
                // value must equal a namespace segment. For example, "SQLServer" gives
                // "OmaSQL.App_code.DAL.SQLServer.SQLServerKomento".
                string sTyyppi = "OmaSQL.App_code.DAL.";

                if (tyyppi == "SQLServer")
                    sTyyppi += tyyppi + ".SQLServerKomento";
                else if (tyyppi == "OLEDB")
                    sTyyppi += tyyppi + ".OLEKomento";
                else if (tyyppi == "Oracle")
                    sTyyppi += tyyppi + ".OracleKomento";

                // Jos komento-luokan instanssia ei ole, luo uusi
                if (_instanssi == null)
                    _instanssi = (Komento)Activator.CreateInstance(Type.GetType(sTyyppi));

                // The type is chosen only on first access. Later calls return that first instance
                // even if the setting has changed since.
                return _instanssi;
            }
        }
        public Komento() {
            // The Tietokanta setting holds the name of another setting, and that setting's value
            // is the connection string. It is read once per instance.
            this.ConnectionString = Settings.Default[Settings.Default.Tietokanta].ToString();
        }
    }
}
