/*
 * Runs a TCP server for client computers and answers each request from the database through
 * DB_CONNECTION. thread() starts listen() on a background thread. listen() binds to the IP and
 * port from setting_server and starts one background thread per accepted socket. reply() reads one
 * comma-separated line from that socket, picks a handler by the first field, writes one reply line
 * and closes the connection. The static handlers keep their split input and reply text in
 * [ThreadStatic] fields, so each connection thread has its own copies. setting_server rereads
 * setting_file.txt on every call.
 */
using System;
using System.Net.Sockets ;
using System.Net ;
using System.IO;
using System.Threading;
using System.Windows.Forms ;
namespace GAMENET3
{
    class AKT
    {
        /// <summary>
        /// Settings reader for the listen address, port and the extra values sent back in connect
        /// and login replies.
        /// </summary>
        setting_server setting = new setting_server();
        /// <summary>
        /// Created and started in listen(). Kept as a field so the listener outlives that method's
        /// local scope.
        /// </summary>
        TcpListener tc;
        public string[] strsplit1 = null;

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal. For example
        /// O'Neil becomes O''Neil. Null passes through as null.
        /// </summary>
        internal static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
        /// <summary>
        /// Resolves this machine's host name and returns the first IPv4 address in the list. If the
        /// machine has only IPv6 or no addresses, it throws with a message asking the operator to
        /// check the network card or IP settings.
        /// </summary>
        public string GetLocalIPAddress()
        {
            

            IPHostEntry host;
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("ای پی  سرور شناسایی نشد.لطفا کارت شبکه را نصب یا تنظیمات ای پی را بررسی کنید.");
        }




      
        /// <summary>
        /// Entry point that must be called to start serving. The listener runs in the background so
        /// the calling UI thread is not blocked, and IsBackground lets the process exit without
        /// waiting for the endless accept loop.
        /// </summary>
        public void thread()
        {

          

            Thread t = new Thread(new ThreadStart(listen));

            t.IsBackground = true;
            t.Start();


        }
        

        /// <summary>
        /// Field 0 of the settings line is the bind IP and field 1 is the port. A parse failure, a
        /// port already in use or any later accept error falls to the catch. That catch shows a
        /// message box pointing to the server settings (F6) and ends listening for good.
        /// </summary>
        void listen()
        {

            try
            {
                IPAddress ipAd = IPAddress.Parse(setting.GET_SETTING(0));

           tc = new TcpListener(ipAd,Convert.ToInt32(setting.GET_SETTING(1)));



           tc.Start();

            while (true)
                {

                    // Blocks until a client connects. Each socket is handed to its own background
                    // thread, so a slow client does not hold up later accepts.
                    Socket s = tc.AcceptSocket();
                    Thread t = new Thread(() => reply(s));

                    t.IsBackground = true;
                    t.Start();


                }
            }
            catch
            {
                MessageBox.Show("خطا ! ای پی یا پورت را  از قسمت تنظیمات سرور تغییر دهید \n را بزنید F6 برای رفتن به تنظیمات کلید");
                
            }

        }

        /// <summary>
        /// Handles exactly one request line per connection. Any exception is swallowed, so the
        /// client just sees the connection close with no reply. The finally block closes the stream
        /// and socket again even when a case has already closed them.
        /// </summary>
        void reply(Socket s1)
        {


          



            NetworkStream ns = new NetworkStream(s1);

            StreamReader sr = new StreamReader(ns);

            StreamWriter sw = new StreamWriter(ns);

            try
            {
                string str = sr.ReadLine();
                // This local hides the instance field of the same name. Field 0 is the command
                // name and the later fields are that command's arguments, positionally.
                string[] strsplit1 = str.Split(',');

            // The instance handlers (Exit, connect, disconnect, RunGame) run on this new AKT with
            // its own DB_CONNECTION. The reply text in those cases comes from the listener's own
            // response field.
            AKT k = new AKT();

            switch (strsplit1[0])
            {

                case "Exit":

                    k.AKT_EXIT(str);
                    sw.WriteLine(response);
                    sw.Flush();
                    ns.Close();
                    s1.Close();
                    break;
                case "connect":
                    k.AKT_CONNECT(str);

                    // The connect reply is a status message followed by settings fields 2 through
                    // 5, each ending with a comma, for the client to split.
                    string connected = "برنامه به سرور وصل شد," + setting.GET_SETTING(2) + "," + setting.GET_SETTING(3) + "," + setting.GET_SETTING(4) + "," + setting.GET_SETTING(5) + ",";
                    response = connected;

                    sw.WriteLine(connected);
                    sw.Flush();
                    ns.Close();
                    s1.Close();
                    break;
                case "disconnect":
                    k.AKT_DISCONNECT(str);
                    response = "disconnect";
                    sw.WriteLine("disconnect");
                    sw.Flush();
                    ns.Close();
                    s1.Close();
                    break;
                case "RunGame":
                    k.AKT_RUNGAME(str);
                    sw.WriteLine(response);
                    sw.Flush();
                    ns.Close();
                    s1.Close();
                    break;
                // From here on the handlers are static, and each case writes the [ThreadStatic]
                // response field that its handler set on this same thread.
                case "Loggin":

                    AKT_LOGGIN(str);
                    sw.WriteLine(responseLOGGIN);
                    sw.Flush();
                    ns.Close();
                    s1.Close();
                    break;

                case "CLientREFRESH":

                    AKT_CLientREFRESH(str);

                    sw.WriteLine(responseCLientREFRESH);
                    sw.Flush();
                    ns.Close();
                    s1.Close();
                    break;
                case "Requset_Shutdown":

                    AKT_Requset_Shutdown(str);

                    sw.WriteLine(responseRequset_Shutdown);
                    sw.Flush();
                    ns.Close();
                    s1.Close();
                    break;
                case "LIST_GAME":

                    AKT_SEND_LIST_GAME(str);

                    sw.WriteLine(responseSEND_LIST_GAME);
                    sw.Flush();
                    ns.Close();
                    s1.Close();
                    break;
                case "change_password":

                    AKT_CHANGE_PASSWORD(str);

                    sw.WriteLine(responseCHANGE_PASSWORD);
                    sw.Flush();
                    ns.Close();
                    s1.Close();
                    break;
                case "Sharje":

                    AKT_Sharje(str);

                    sw.WriteLine(responseSharje);
                    sw.Flush();
                    ns.Close();
                    s1.Close();
                    break;



            }
            }
            catch
            {

            }
            finally
            {
                ns.Close();
                s1.Close();
            }
        }
        /// <summary>
        /// Every thread serving a request on this listener instance shares this one field.
        /// </summary>
        public string response = "";
        DB_CONNECTION DB = new DB_CONNECTION();
        /// <summary>
        /// Request format: Exit,computerName,ip. Either updates the Clients row for that computer
        /// or inserts a new one with ComStatuse 2, no user (UCode 0) and no running game.
        /// </summary>
        public string  AKT_EXIT(string str)
        { strsplit1 = str.Split(',');
        DB.GETDATA("select * from   Clients where ComName='"+ SqlText(strsplit1[1]) +"'   ");
            if (DB.READER1().Read())
            {
                DB.SETDATA("UPDATE Clients SET  ComStatuse='2' , UCode='0', ComIp='" + SqlText(strsplit1[2]) + "' ,RuningGame='0' where ComName='" + SqlText(strsplit1[1]) + "' ");
            }
            else
            { DB.SETDATA("insert into Clients    (ComName,ComStatuse,UCode,ComIp,RuningGame) values('"+ SqlText(strsplit1[1]) +"','2','0','"+SqlText(strsplit1[2])+"','0') "); }

           
        return response;
        }
   
        /// <summary>
        /// Request format: connect,computerName,ip,mac. Same update-or-insert pattern as AKT_EXIT,
        /// but it sets ComStatuse 0 and also records the MAC address.
        /// </summary>
        public string  AKT_CONNECT(string str)
        {
            strsplit1 = str.Split(',');
            DB.GETDATA("select * from   Clients where ComName='" + SqlText(strsplit1[1]) + "'   ");
            if (DB.READER1().Read())
            {
                
                DB.SETDATA("UPDATE Clients SET  ComStatuse='0' , UCode='0', ComIp='" + SqlText(strsplit1[2]) + "' , RuningGame='0', MacAddress='"+SqlText(strsplit1[3])+"' where ComName='" + SqlText(strsplit1[1]) + "' ");
            }
            else
            { DB.SETDATA("insert into Clients    (ComName,ComStatuse,UCode,ComIp,RuningGame,MacAddress) values('" + SqlText(strsplit1[1]) + "','0','0','" + SqlText(strsplit1[2]) + "','0','" + SqlText(strsplit1[3]) + "') "); }
            return response;
        }
       
        /// <summary>
        /// Request format: disconnect,computerName,ip,username. Resets the Clients row to status 0
        /// without checking that it exists. It then logs an INTER_EXIT row with InterTime 0 and the
        /// current time as ExitTime. AKT_LOGGIN writes the reverse entry.
        /// </summary>
        public string  AKT_DISCONNECT(string str)
        {
            Random rand = new Random();
            DATE_TIME DATE_TIME = new DATE_TIME();
            strsplit1 = str.Split(',');


                        DB.SETDATA("UPDATE Clients SET  ComStatuse='0' , UCode='0', ComIp='" + SqlText(strsplit1[2]) + "' , RuningGame='0' where ComName='" + SqlText(strsplit1[1]) + "' ");

                        // Random.Next's upper bound is exclusive, so the code is a random number
                        // from 100000 to 9999998. No uniqueness check is made.
                        DB.SETDATA("insert into INTER_EXIT  (INTER_EXIT_CODE,InterTime,ExitTime,ComputerName,DATE_,USERNAME)   values('" + rand.Next(100000, 9999999).ToString() + "','0','" + DATE_TIME.GET_TIME() + "','" + SqlText(strsplit1[1]) + "','"+DATE_TIME.GET_DATE()+"','"+SqlText(strsplit1[3])+"') ");

        return response;
        }

        /// <summary>
        /// Request format: RunGame,game,computerName. The game comes before the computer name here,
        /// unlike in the other commands.
        /// </summary>
        public string AKT_RUNGAME(string str)
        {
            strsplit1 = str.Split(',');

            DB.SETDATA("UPDATE Clients SET   RuningGame='" + SqlText(strsplit1[1]) + "'     where   ComName='" + SqlText(strsplit1[2]) + "' ");
                         
            return "running game";
        }

        /// <summary>
        /// [ThreadStatic] initializers run only on the first thread to touch the class. On other
        /// threads these start as null until the handler assigns them, which it does before any
        /// read.
        /// </summary>
        [ThreadStatic] public static string responseCHANGE_PASSWORD = "";
        [ThreadStatic] public static string[] strsplitCHANGE_PASSWORD;
        /// <summary>
        /// Request format: change_password,username,newPassword. Any exception from the update is
        /// turned into the failure message. An unknown username still reports success, because no
        /// row count is checked.
        /// </summary>
        public static string AKT_CHANGE_PASSWORD(string str)
        {
            strsplitCHANGE_PASSWORD = str.Split(',');
            DB_CONNECTION DB = new DB_CONNECTION();
            responseCHANGE_PASSWORD = "";
            try
            {
                DB.SETDATA("UPDATE Users SET  pass='" + SqlText(strsplitCHANGE_PASSWORD[2]) + "'  where Username='" + SqlText(strsplitCHANGE_PASSWORD[1]) + "' ");
                responseCHANGE_PASSWORD = "پسورد با موفقیت تغییر یافت";
            }
            catch
            {
                responseCHANGE_PASSWORD = "خطا در تغییر پسورد لطفاً بعداً سعی کنید";
            }
            
            return responseCHANGE_PASSWORD;
        }

        [ThreadStatic] public static string responseSharje = "";
        [ThreadStatic] public static string[] strsplitSharje;
        /// <summary>
        /// Request format: Sharje,username,cardCode. Only cards with status 1 or 2 are accepted.
        /// For example, a card priced 5000 for a user holding 2000 logs a Customer payment of 5000,
        /// marks the card status 0 with the use date, time and user, and writes UCash 7000.
        /// </summary>
        public static string AKT_Sharje(string str)
        {
            strsplitSharje = str.Split(',');
            DB_CONNECTION DB = new DB_CONNECTION();
            responseSharje = "";
            Random rand = new Random();
            DATE_TIME DATE_TIME = new DATE_TIME();
            string time = DATE_TIME.GET_TIME();
            string date = DATE_TIME.GET_DATE();
            string tarefe ="بازی"; string Type="کارت شارژ";
            try
            {
              query = "select * from   CardSharj where  code='"+ SqlText(strsplitSharje[2]) +"' and (status='1'or status='2')  ";
              DB.GETDATA(query);
                if (DB.READER1().Read())
                {
                   
                    double ucash = Convert.ToDouble(DB.READER1()["price"]);
                    DB.GETDATA("select UCash from Users where Username='" + SqlText(strsplitSharje[1]) + "'");
                    // Assumes the user exists. If not, reading UCash throws and the catch returns
                    // the generic failure message after the card lookup but before any write.
                    DB.READER1().Read();
                    double sumcash = ucash + Convert.ToDouble(DB.READER1()["UCash"]);

                    DB.SETDATA("insert into Customer (CID,CUCode,Price,CDate,CTime,CTarefe,ChargeType) values('" + rand.Next(100000, 9999999).ToString() + "','" + SqlText(strsplitSharje[1]) + "','" + ucash + "','" + date + "','"+time+"','"+tarefe+"','"+Type+"')");
                    DB.SETDATA("update CardSharj  set   useddate ='" + date + "' ,usedtime ='" + time + "' ,status ='0' , user_code='"+SqlText(strsplitSharje[1])+"' where code='" + SqlText(strsplitSharje[2]) + "'");
                    DB.SETDATA("update Users  set   UCash ='" + sumcash + "' where Username='" + SqlText(strsplitSharje[1]) + "'");

                  responseSharje = "شارژ حساب با موفقیت انجام شد مبلغ شارژ شده : " + ucash + "تومان";

                }
                else
                {
                    responseSharje = "کد شارژ صحیح نیست یا قبلا استفاده شده است";
                }
            }
            catch
            {
                responseSharje = "خطا در  شارژ حساب لطفاً بعداً سعی کنید";
            }

            return responseSharje;
        }
        
         [ThreadStatic] public static string responseSEND_LIST_GAME = "";
        [ThreadStatic] public static string[] strsplitSEND_LIST_GAME;
        [ThreadStatic] public static string query = "";
        /// <summary>
        /// Request format has the user type in field 4. Types 1, 2 and 3 each select the games
        /// whose GameType code contains that digit, for example 2 matches 2, 12, 23 and 123. The
        /// reply is name,path pairs, each followed by a comma.
        /// </summary>
        public static string AKT_SEND_LIST_GAME(string str)
        {
            strsplitSEND_LIST_GAME = str.Split(',');
            if (strsplitSEND_LIST_GAME[4] == "1")
            {
              query = "select * from   Games where  GameType='1' or GameType='12' or GameType='123' or GameType='13'        ";

            }
            if (strsplitSEND_LIST_GAME[4] == "2")
            {
              query = "select * from   Games where  GameType='2' or GameType='12' or GameType='123' or GameType='23'        ";

            }
            if (strsplitSEND_LIST_GAME[4] == "3")
            {
             query = "select * from   Games where  GameType='3' or GameType='23' or GameType='123' or GameType='13'        ";

            }
            DB_CONNECTION DB = new DB_CONNECTION();
            DB.GETDATA(query);
            string games = "";
            while (DB.READER1().Read())
            {
                games += DB.READER1()["GameName"].ToString() + "," + DB.READER1()["GamePath"].ToString() + ",";
                

            }
            responseSEND_LIST_GAME = games;
            return responseSEND_LIST_GAME;
        }


        [ThreadStatic] public static string[] strsplitLOGGIN;
        [ThreadStatic] public static string responseLOGGIN = "";

        /// <summary>
        /// Request format: Loggin,username,password,computerName. An empty username or password
        /// gets a prompt message. A wrong pair gets an error message. A matching user first gets a
        /// profile line built below.
        /// </summary>
        public static string AKT_LOGGIN(string str)
        {
            DB_CONNECTION DB = new DB_CONNECTION();
            setting_server setting;
            DATE_TIME DATE_TIME;
            Random rand;

            strsplitLOGGIN = str.Split(',');

            if (strsplitLOGGIN[1] == "" || strsplitLOGGIN[2] == "")
            {
                responseLOGGIN = "نام کاربری را وارد کنید";

            }
            else
            {
                setting = new setting_server();
                DB.GETDATA("select * from   Users where Username='" + SqlText(strsplitLOGGIN[1]) + "' and pass= '" + SqlText(strsplitLOGGIN[2]) + "'  ");
                if (DB.READER1().Read())
                {

                    // Reply fields in order: UName, UFamily, Username, RegDate, UCash, the time
                    // DB.GET_TIME derives from UCash and UType, UType, the settings field at index
                    // UType+1 (UType 1 reads field 2), and settings field 5.
                    responseLOGGIN = DB.READER1()["UName"].ToString()
                        + "," + DB.READER1()["UFamily"].ToString()
                        + "," + DB.READER1()["Username"].ToString()
                        + "," + DB.READER1()["RegDate"].ToString()
                        + "," + DB.READER1()["UCash"].ToString()
                        + "," + DB.GET_TIME(Convert.ToDouble(DB.READER1()["UCash"]), DB.READER1()["UType"].ToString())
                        + "," + DB.READER1()["UType"].ToString()
                        + "," + setting.GET_SETTING(Convert.ToInt32(DB.READER1()["UType"])+1)
                        + "," + setting.GET_SETTING(5)
                        + ",";
                    
                     


                    // The balance must be strictly above 5. At 5 the profile line is replaced by
                    // the insufficient balance message and nothing is written. At 5.5 the Clients
                    // row is set to status 1 with this user's code, and an INTER_EXIT row opens
                    // with the current time as InterTime and ExitTime 0.
                    if (Convert.ToDouble(DB.READER1()["UCash"]) > 5)
                    {
                                DATE_TIME = new DATE_TIME();
                                rand = new Random();
                    DB.SETDATA("UPDATE Clients SET  ComStatuse='1' , UCode='" + SqlText(strsplitLOGGIN[1]) + "' , RuningGame='0' where ComName='" + SqlText(strsplitLOGGIN[3]) + "' ");

                    DB.SETDATA("insert into INTER_EXIT  (INTER_EXIT_CODE,InterTime,ExitTime,ComputerName,DATE_,USERNAME)   values('" + rand.Next(100000, 9999999).ToString() + "','" + DATE_TIME.GET_TIME() + "','0','" + SqlText(strsplitLOGGIN[3]) + "','"+DATE_TIME.GET_DATE()+"','"+SqlText(strsplitLOGGIN[1])+"') ");

                   
                    }

                    else
                    {

                       responseLOGGIN = "موجودی حساب شما کافی نمی باشد";

                    }

                }
                else
                {
                    responseLOGGIN = "نام کاربری یا رمز اشتباه می بشاد";
                    
                }
            }

            return responseLOGGIN;
        }

        [ThreadStatic] public static string[] strsplitCLientREFRESH;
        [ThreadStatic] public static string responseCLientREFRESH = "";

        /// <summary>
        /// Request format has the computer name in field 2. The left outer join still returns a
        /// Clients row when no user is assigned, and the UCash and UType columns then come back
        /// empty. Any exception, including a failed conversion, gives the same NO reply as an
        /// unknown computer.
        /// </summary>
        public static string AKT_CLientREFRESH(string str)
        {
            try
            {
                DB_CONNECTION DB = new DB_CONNECTION();
                strsplitCLientREFRESH = str.Split(',');
                DB.GETDATA("select * from Clients left outer join Users on Users.UCodee=Clients.UCode  where   ComName= '" + SqlText(strsplitCLientREFRESH[2]) + "'  ");
                if (DB.READER1().Read())
                {
                    // Reply: YES, then UCash, the derived time, ComName, ComStatuse and UType,
                    // each followed by a comma.
                    responseCLientREFRESH = "YES,"
                     + DB.READER1()["UCash"].ToString() + ","
                     + DB.GET_TIME(Convert.ToDouble(DB.READER1()["UCash"]), DB.READER1()["UType"].ToString()) + ","
                     + DB.READER1()["ComName"].ToString() + ","
                     + DB.READER1()["ComStatuse"].ToString() + ","
                     + DB.READER1()["UType"].ToString() + ","
                     ;
                    DB.GetCon().Close();
                }
                else
                {
                    responseCLientREFRESH = "NO,";
                }
                return responseCLientREFRESH;
            }
            catch 
            {
                return responseCLientREFRESH = "NO,";
            }
        }
        [ThreadStatic] public static string[] strsplitRequset_Shutdown;
        [ThreadStatic] public static string responseRequset_Shutdown = "";

        /// <summary>
        /// Request format: Requset_Shutdown,computerName. The reply is YES,name,status, when the
        /// Clients row exists, and NO, when it doesn't or any error occurs. The client reads the
        /// status to decide for itself.
        /// </summary>
        public static string AKT_Requset_Shutdown(string str)
        {
            try
            {
                DB_CONNECTION DB = new DB_CONNECTION();
                strsplitRequset_Shutdown = str.Split(',');
                DB.GETDATA("select * from Clients where ComName= '" + SqlText(strsplitRequset_Shutdown[1]) + "'  ");
                if (DB.READER1().Read())
                {
                    responseRequset_Shutdown = "YES,"
                     
                     + DB.READER1()["ComName"].ToString() + ","
                     + DB.READER1()["ComStatuse"].ToString() + ","
                     
                     ;
                    DB.GetCon().Close();
                }
                else
                {
                    responseRequset_Shutdown = "NO,";
                }
                return responseRequset_Shutdown;
            }
            catch
            {
                return responseRequset_Shutdown = "NO,";
            }
        }

    }
    /// <summary>
    /// Reads settings by position from the first line of setting_file.txt, which is opened relative
    /// to the current working directory.
    /// </summary>
    public class setting_server
    {
        public string[] IP_PORT;
        public string str_setting;
        /// <summary>
        /// Rereads the file on every call, so edits take effect without a restart. For a first line
        /// x,y,z, index 1 returns y, while index 3, a missing file or an empty file all return an
        /// empty string.
        /// </summary>
        public string GET_SETTING(int i)
        {
            try
            {
                using (StreamReader sr = new StreamReader("setting_file.txt"))
                {
                    str_setting = sr.ReadLine();
                    IP_PORT = str_setting.Split(',');
                }
                return IP_PORT[i];
            }
            catch
            {
                return "";
            }
        }
        

    }
}
