// SQL Serverin sijainen (stand-in) OmaSQL:n kokeiluun ja testeihin: pieni TDS-palvelin, joka
// kuuntelee loopback-osoitteessa ja hoitaa vain sen osan TDS:stä, jota OmaSQL:n SqlClient käyttää
// (PRELOGIN ilman salausta, LOGIN7 ja SQL-erät). Kunkin erän teksti annetaan sellaisenaan
// PostgreSQL:lle (Npgsql), ja vastaus palautetaan TDS-tokeneina: tulosjoukko COLMETADATA-, ROW- ja
// DONE-tokeneina (arvot tekstinä), muutettujen rivien määrä DONE-tokenissa ja virhe ERROR-tokenina.
// Kirjautumistunnuksia ei tarkisteta.
//
// Käynnistys: dotnet SqlServer.dll PORTTI "PostgreSQL-yhteysmerkkijono"
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Npgsql;

namespace SqlServer
{
    static class Program
    {
        const byte SqlBatch = 0x01, Vastaus = 0x04, Katkaisu = 0x06, Login7 = 0x10, Prelogin = 0x12;
        const int PaketinKoko = 4096;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

        static string postgres;

        static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Käyttö: SqlServer PORTTI \"PostgreSQL-yhteysmerkkijono\"");
                Environment.Exit(2);
            }
            postgres = args[1];
            TcpListener kuuntelija = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            kuuntelija.Start();
            Console.WriteLine("SQL Server -sijainen kuuntelee: " + kuuntelija.LocalEndpoint);
            while (true)
            {
                TcpClient asiakas = kuuntelija.AcceptTcpClient();
                Task.Run(() => Palvele(asiakas));
            }
        }

        static void Palvele(TcpClient asiakas)
        {
            NpgsqlConnection pg = null;
            try
            {
                using (asiakas)
                using (NetworkStream virta = asiakas.GetStream())
                {
                    byte tyyppi;
                    byte[] viesti;
                    while ((viesti = LueViesti(virta, out tyyppi)) != null)
                    {
                        MemoryStream tokenit = new MemoryStream();
                        BinaryWriter w = new BinaryWriter(tokenit);
                        if (tyyppi == Prelogin)
                            KirjoitaPrelogin(w);
                        else if (tyyppi == Login7)
                        {
                            try
                            {
                                pg = new NpgsqlConnection(postgres);
                                pg.Open();
                                // In this stub the login reply holds only LOGINACK and DONE; SQL
                                // Server also sends ENVCHANGE tokens (database, language, packet
                                // size) with its LOGINACK.
                                KirjoitaLoginAck(w);
                                KirjoitaDone(w, 0, 0, 0);
                            }
                            catch (Exception ex)
                            {
                                KirjoitaVirhe(w, ex.Message);
                                KirjoitaDone(w, DoneError, 0, 0);
                            }
                        }
                        else if (tyyppi == SqlBatch)
                            Suorita(w, pg, SqlTeksti(viesti));
                        else if (tyyppi == Katkaisu)
                            KirjoitaDone(w, DoneAttn, 0, 0);
                        else
                            continue;
                        Laheta(virta, tokenit.ToArray());
                    }
                }
            }
            catch (IOException) { }
            finally
            {
                if (pg != null)
                    pg.Dispose();
            }
        }

        /// <summary>
        /// Lukee yhden TDS-viestin (yhden tai useamman paketin) ja palauttaa sen sisällön, tai null
        /// kun yhteys on suljettu.
        /// </summary>
        static byte[] LueViesti(Stream virta, out byte tyyppi)
        {
            MemoryStream sisalto = new MemoryStream();
            byte[] otsake = new byte[8];
            tyyppi = 0;
            while (true)
            {
                if (!LueTaysin(virta, otsake, 8))
                    return null;
                tyyppi = otsake[0];
                int pituus = (otsake[2] << 8) | otsake[3];
                byte[] data = new byte[pituus - 8];
                if (!LueTaysin(virta, data, data.Length))
                    return null;
                sisalto.Write(data, 0, data.Length);
                if ((otsake[1] & 0x01) != 0)
                    return sisalto.ToArray();
            }
        }

        static bool LueTaysin(Stream virta, byte[] puskuri, int maara)
        {
            int luettu = 0;
            while (luettu < maara)
            {
                int n = virta.Read(puskuri, luettu, maara - luettu);
                if (n == 0)
                    return false;
                luettu += n;
            }
            return true;
        }

        /// <summary>
        /// Lähettää vastauksen paketteina, joista kukin on enintään PaketinKoko tavua.
        /// </summary>
        static void Laheta(Stream virta, byte[] data)
        {
            int kohta = 0;
            byte numero = 1;
            do
            {
                int maara = Math.Min(PaketinKoko - 8, data.Length - kohta);
                bool viimeinen = kohta + maara == data.Length;
                int pituus = maara + 8;
                byte[] otsake = { Vastaus, (byte)(viimeinen ? 0x01 : 0x00), (byte)(pituus >> 8), (byte)pituus, 0, 0, numero++, 0 };
                virta.Write(otsake, 0, 8);
                virta.Write(data, kohta, maara);
                kohta += maara;
            } while (kohta < data.Length);
            virta.Flush();
        }

        /// <summary>
        /// SQL-erän alussa on ALL_HEADERS, jonka ensimmäinen DWORD on sen koko pituus; sen jälkeen
        /// tulee lauseen teksti UTF-16-muodossa.
        /// </summary>
        static string SqlTeksti(byte[] viesti)
        {
            int otsakkeet = BitConverter.ToInt32(viesti, 0);
            // This stub skips the whole ALL_HEADERS block, so its transaction descriptor has no
            // effect; SQL Server uses that header to run the batch inside the client's
            // transaction.
            return Encoding.Unicode.GetString(viesti, otsakkeet, viesti.Length - otsakkeet);
        }

        static void KirjoitaPrelogin(BinaryWriter w)
        {
            // Valinnat: VERSION (6 tavua), ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT ja MARS (pois).
            byte[] valinnat = { 0x00, 0x01, 0x02, 0x04 };
            int[] pituudet = { 6, 1, 1, 1 };
            int alku = valinnat.Length * 5 + 1;
            for (int i = 0; i < valinnat.Length; i++)
            {
                w.Write(valinnat[i]);
                w.Write(IsoPaa(alku));
                w.Write(IsoPaa(pituudet[i]));
                alku += pituudet[i];
            }
            w.Write((byte)0xFF);
            w.Write(new byte[] { 16, 0, 0, 0, 0, 0, 0x02, 0x00, 0x00 });
        }

        static void KirjoitaLoginAck(BinaryWriter w)
        {
            string nimi = "OmaSQL SQL Server -sijainen";
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + nimi.Length * 2 + 4));
            w.Write((byte)1);
            // TDS 7.4, tavut suurimmasta pienimpään.
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            KirjoitaBVarchar(w, nimi);
            w.Write(new byte[] { 16, 0, 0, 0 });
        }

        /// <summary>
        /// Suorittaa erän PostgreSQL:ssä. Tulosjoukon sarakkeet lähetetään NVARCHAR(MAX)-tyyppisinä
        /// ja arvot tekstinä; muutettujen rivien määrä tulee viimeiseen DONE-tokeniin.
        /// </summary>
        static void Suorita(BinaryWriter w, NpgsqlConnection pg, string sql)
        {
            long alku = w.BaseStream.Position;
            try
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, pg))
                using (NpgsqlDataReader rdr = cmd.ExecuteReader())
                {
                    do
                    {
                        if (rdr.FieldCount == 0)
                            continue;
                        KirjoitaSarakkeet(w, rdr);
                        long rivit = 0;
                        while (rdr.Read())
                        {
                            KirjoitaRivi(w, rdr);
                            rivit++;
                        }
                        KirjoitaDone(w, DoneMore | DoneCount, 0xC1, rivit);
                    } while (rdr.NextResult());
                    rdr.Close();
                    if (rdr.RecordsAffected >= 0)
                        KirjoitaDone(w, DoneCount, 0, rdr.RecordsAffected);
                    else
                        KirjoitaDone(w, 0, 0, 0);
                }
            }
            catch (Exception ex)
            {
                w.BaseStream.SetLength(alku);
                string viesti = ex is PostgresException pgv ? pgv.MessageText : ex.Message;
                KirjoitaVirhe(w, viesti);
                KirjoitaDone(w, DoneError, 0, 0);
            }
        }

        static void KirjoitaSarakkeet(BinaryWriter w, NpgsqlDataReader rdr)
        {
            w.Write((byte)0x81);
            w.Write((ushort)rdr.FieldCount);
            for (int i = 0; i < rdr.FieldCount; i++)
            {
                w.Write((uint)0);               // UserType
                w.Write((ushort)0x0001);        // Flags: nullable
                w.Write((byte)0xE7);            // NVARCHAR
                w.Write((ushort)0xFFFF);        // MAX: arvot PLP-muodossa
                w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); // collation
                KirjoitaBVarchar(w, rdr.GetName(i));
            }
        }

        static void KirjoitaRivi(BinaryWriter w, NpgsqlDataReader rdr)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < rdr.FieldCount; i++)
            {
                if (rdr.IsDBNull(i))
                {
                    w.Write(ulong.MaxValue);    // PLP_NULL
                    continue;
                }
                byte[] arvo = Encoding.Unicode.GetBytes(Convert.ToString(rdr.GetValue(i), CultureInfo.InvariantCulture));
                w.Write((ulong)arvo.Length);
                if (arvo.Length > 0)
                {
                    w.Write((uint)arvo.Length);
                    w.Write(arvo);
                }
                w.Write((uint)0);               // PLP_TERMINATOR
            }
        }

        static void KirjoitaDone(BinaryWriter w, ushort tila, ushort komento, long rivit)
        {
            w.Write((byte)0xFD);
            w.Write(tila);
            w.Write(komento);
            w.Write((ulong)rivit);
        }

        static void KirjoitaVirhe(BinaryWriter w, string viesti)
        {
            string palvelin = "OmaSQL";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + viesti.Length * 2 + 1 + palvelin.Length * 2 + 1 + 4));
            w.Write(50000);                     // Number
            w.Write((byte)1);                   // State
            w.Write((byte)16);                  // Class
            w.Write((ushort)viesti.Length);
            w.Write(Encoding.Unicode.GetBytes(viesti));
            KirjoitaBVarchar(w, palvelin);
            KirjoitaBVarchar(w, "");
            w.Write(1);                         // LineNumber
        }

        static void KirjoitaBVarchar(BinaryWriter w, string teksti)
        {
            w.Write((byte)teksti.Length);
            w.Write(Encoding.Unicode.GetBytes(teksti));
        }

        static ushort IsoPaa(int arvo)
        {
            return (ushort)(((arvo & 0xFF) << 8) | ((arvo >> 8) & 0xFF));
        }
    }
}
