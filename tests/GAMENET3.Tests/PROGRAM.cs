/*
 * Starts the program once for every test class in the PROGRAM collection and kills it at the end.
 * The static helpers used by those tests talk to its server over TCP, run SQL, read one value,
 * insert users, read private form fields and answer message boxes. Parallel runs are turned off,
 * so tests never share the database at the same time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GAMENET3.Tests
{
    // The program as the README starts it, from its own folder (the tests' folder), on a new data file.
    public class PROGRAM : IDisposable
    {
        readonly Process process;

        public PROGRAM()
        {
            // Deleting the data file makes the program build a new one from its schema.
            File.Delete("GAMENET3.accdb");
            process = Process.Start(new ProcessStartInfo("mono", "GAMENET3.exe") { UseShellExecute = false });
            // Retries until the server accepts a connection. After 100 refused tries, about 20
            // seconds of sleeps, the filter is false and the SocketException ends the start.
            for (int i = 0; ; i++)
            {
                try
                {
                    // The reply does not matter; any answer shows the server is listening.
                    SEND("Requset_Shutdown,-");
                    break;
                }
                catch (SocketException) when (i < 100)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            process.Kill();
        }

        // One line to the server over TCP, as a client computer sends it.
        public static string SEND(string line)
        {
            setting_server setting = new setting_server();
            // Host and port come from settings 0 and 1. The 10 second timeout stops a missing
            // reply from hanging the test.
            using (TcpClient client = new TcpClient(setting.GET_SETTING(0), Convert.ToInt32(setting.GET_SETTING(1))) { ReceiveTimeout = 10000 })
            {
                StreamWriter writer = new StreamWriter(client.GetStream());
                writer.WriteLine(line);
                writer.Flush();
                // Reads one reply line.
                return new StreamReader(client.GetStream()).ReadLine();
            }
        }

        public static void SQL(string query)
        {
            new DB_CONNECTION().SETDATA(query);
        }

        // The column v of the first row, null when there is none.
        public static string VALUE(string query)
        {
            DB_CONNECTION dc = new DB_CONNECTION();
            dc.GETDATA(query);
            return dc.READER1().Read() ? dc.READER1()["v"].ToString() : null;
        }

        public static void USER(string username, string pass, int cash, int type)
        {
            // Every user gets name "N" plus the username, family "F", age 20, mobile 0912 and a
            // fixed date. Cash goes in unquoted as a number.
            SQL("insert into Users (UCodee,UName,UFamily,Username,pass,UAge,UState,UMobile,UAddress,UCash,UType,RegDate) values('"
                + username + "','N" + username + "','F','" + username + "','" + pass + "','20','فعال','0912','تهران'," + cash + ",'" + type + "','1403/01/01')");
        }

        public static T FIELD<T>(object form, string name)
        {
            // Only non-public instance fields are searched, which is how the forms' controls are
            // declared.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Clicks the button of the message box that the next step shows; the returned flag tells that one came.
        public static StrongBox<bool> ANSWER(string button)
        {
            StrongBox<bool> shown = new StrongBox<bool>();
            // A Windows Forms timer ticks on the UI thread, so it keeps running inside the modal
            // loop of a message box. form.Modal picks out that box.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    foreach (Control control in form.Controls)
                    {
                        if (form.Modal && control is Button && control.Text == button)
                        {
                            // The timer is disposed before the click, so each ANSWER presses one
                            // button only.
                            timer.Dispose();
                            shown.Value = true;
                            ((Button)control).PerformClick();
                            return;
                        }
                    }
                }
            };
            timer.Start();
            // The flag stays false if no message box with that button ever appears.
            return shown;
        }
    }

    [CollectionDefinition("PROGRAM")]
    public class PROGRAM_COLLECTION : ICollectionFixture<PROGRAM>
    {
    }
}
