/*
 * Keeps one database connection per instance and opens it on first use. Query text either runs as
 * a reader, which is kept in a field for READER1, or runs as a non-query. It also converts a cash
 * balance into playable minutes. GETDATA must come before READER1, and each GETDATA replaces the
 * previous reader.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace GAMENET3
{
    public class DB_CONNECTION
    {
        OleDbConnection con = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GAMENET3.accdb"));
        OleDbDataReader reader;

        public OleDbConnection GetCon()
        {
            return con;
        }

        // اتصال را در صورت بسته بودن باز می کند
        OleDbCommand COMMAND(string query)
        {
            // Only a closed connection is opened, so later commands reuse the open one; nothing
            // here closes it.
            if (con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            return new OleDbCommand(query, con);
        }

        public void GETDATA(string query)
        {
            reader = COMMAND(query).ExecuteReader();
        }

        public OleDbDataReader READER1()
        {
            return reader;
        }

        public void SETDATA(string query)
        {
            COMMAND(query).ExecuteNonQuery();
        }

        // دقیقه های بازی که موجودی با نرخ ساعتی نوع کاربر می خرد
        public int GET_TIME(double cash, string utype)
        {
            // Passes the user type plus one to GET_SETTING and parses the returned text as the
            // hourly rate; type 2 reads setting 3.
            double hourly = Convert.ToDouble(new setting_server().GET_SETTING(Convert.ToInt32(utype) + 1));
            // Cash 5000 at rate 12000 gives 5000×60÷12000 = 25 minutes, with any fraction dropped.
            return (int)Math.Floor(cash * 60 / hourly);
        }
    }
}
