/*
 * Runs the game-net server end to end: each test sends one comma-separated command line through
 * SEND, compares the reply text, and reads the database back through VALUE. USER and SQL seed rows
 * before the commands. Every test uses its own computer names, IPs and user names, so rows left by
 * other tests in the shared database don't change its results. The last test calls
 * GetLocalIPAddress directly instead of going through SEND.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;
using static GAMENET3.Tests.PROGRAM;

namespace GAMENET3.Tests
{
    /// <summary>
    /// xUnit runs tests in the same collection one after another, so these tests never hit the
    /// shared server and database at the same moment as each other.
    /// </summary>
    [Collection("PROGRAM")]
    public class SERVER_TESTS
    {
        /// <summary>
        /// The first three numbers match the per-type rates in the login replies below: type 1 at
        /// 6000 and type 2 at 5000.
        /// </summary>
        const string CONNECTED = "برنامه به سرور وصل شد,6000,5000,4000,0,";

        [Fact]
        public void The_program_serves_from_its_folder_and_keeps_its_data_there()
        {
            Assert.Equal(CONNECTED, SEND("connect,START,127.0.0.100,M0"));
            // The relative path resolves against the test process's current directory, so the
            // database file must sit there.
            Assert.True(File.Exists("GAMENET3.accdb"));
        }

        [Fact]
        public void Connect_adds_the_computer_or_makes_it_ready_again()
        {
            Assert.Equal(CONNECTED, SEND("connect,C1,127.0.0.11,M1"));
            Assert.Equal(CONNECTED, SEND("connect,C2,127.0.0.12,M2"));
            // After Exit the computer's status is 2, so the reconnect below must set it back to 0,
            // replace the IP and MAC, and still leave a single row.
            SEND("Exit,C1,127.0.0.11");
            SEND("connect,C1,127.0.0.13,M3");
            Assert.Equal("1", VALUE("select count(*) as v from Clients where ComName='C1'"));
            Assert.Equal("0,0,0,127.0.0.13,M3", VALUE("select ComStatuse||','||UCode||','||RuningGame||','||ComIp||','||MacAddress as v from Clients where ComName='C1'"));
            Assert.Equal("0,M2", VALUE("select ComStatuse||','||MacAddress as v from Clients where ComName='C2'"));
        }

        [Fact]
        public void Loggin_checks_the_pair_and_the_cash_then_takes_the_computer()
        {
            USER("L1", "p1", 3000, 2);
            USER("L2", "p2", 5, 1);
            SEND("connect,LC,127.0.0.14,M4");
            // An empty password, a wrong password and too little cash each get a different reply.
            Assert.Equal("نام کاربری را وارد کنید", SEND("Loggin,L1,,LC"));
            Assert.Equal("نام کاربری یا رمز اشتباه می بشاد", SEND("Loggin,L1,p2,LC"));
            Assert.Equal("موجودی حساب شما کافی نمی باشد", SEND("Loggin,L2,p2,LC"));
            // None of the failed logins above touched the computer row.
            Assert.Equal("0,0", VALUE("select ComStatuse||','||UCode as v from Clients where ComName='LC'"));

            // The minutes match cash ÷ rate × 60: with 3000 and type 2 at 5000, 3000/5000×60 = 36.
            Assert.Equal("NL1,F,L1,1403/01/01,3000,36,2,5000,0,", SEND("Loggin,L1,p1,LC"));
            Assert.Equal("1,L1", VALUE("select ComStatuse||','||UCode as v from Clients where ComName='LC'"));
            // An ExitTime of 0 marks a session that is still open.
            Assert.Equal("LC,0", VALUE("select ComputerName||','||ExitTime as v from INTER_EXIT where USERNAME='L1'"));
        }

        [Fact]
        public void CLientREFRESH_answers_the_computer_and_its_user()
        {
            USER("R1", "p", 6000, 1);
            SEND("connect,RC1,127.0.0.15,M5");
            SEND("connect,RC2,127.0.0.16,M6");
            SEND("Loggin,R1,p,RC2");
            Assert.Equal("YES,0,0,RC1,0,1,", SEND("CLientREFRESH,x,RC1"));
            // 6000 cash at the type 1 rate of 6000 gives 60 minutes, and status 1 shows the
            // computer is taken.
            Assert.Equal("YES,6000,60,RC2,1,1,", SEND("CLientREFRESH,x,RC2"));
            Assert.Equal("NO,", SEND("CLientREFRESH,x,NONE"));
        }

        [Fact]
        public void LIST_GAME_sends_the_games_of_the_user_type()
        {
            // GameType is a string of digits. Type 1 matches '1' and '12', and type 3 matches '3'
            // and '23', so '12' is not sent for 3 and '23' is not sent for 1.
            SQL("insert into Games (GameName,GamePath,GameType) values('G1','c:/g1.exe','1'),('G12','c:/g12.exe','12'),('G3','c:/g3.exe','3'),('G23','c:/g23.exe','23')");
            // Only the fifth field selects the type. The games come back in insert order as
            // name,path pairs with a trailing comma.
            Assert.Equal("G1,c:/g1.exe,G12,c:/g12.exe,", SEND("LIST_GAME,a,b,c,1"));
            Assert.Equal("G3,c:/g3.exe,G23,c:/g23.exe,", SEND("LIST_GAME,a,b,c,3"));
        }

        [Fact]
        public void RunGame_sets_the_game_of_the_computer()
        {
            SEND("connect,GC1,127.0.0.17,M7");
            SEND("connect,GC2,127.0.0.18,M8");
            SEND("RunGame,FIFA,GC2");
            Assert.Equal("FIFA", VALUE("select RuningGame as v from Clients where ComName='GC2'"));
            // Only the named computer changes.
            Assert.Equal("0", VALUE("select RuningGame as v from Clients where ComName='GC1'"));
        }

        [Fact]
        public void change_password_lets_the_new_pass_log_in()
        {
            USER("P1", "old", 1000, 1);
            Assert.Equal("پسورد با موفقیت تغییر یافت", SEND("change_password,P1,new"));
            Assert.Equal("نام کاربری یا رمز اشتباه می بشاد", SEND("Loggin,P1,old,PC"));
            // Computer PC is never connected in this test, yet the login still succeeds.
            Assert.StartsWith("NP1,F,P1,", SEND("Loggin,P1,new,PC"));
        }

        [Fact]
        public void Sharje_takes_an_unused_card_once()
        {
            USER("S1", "p", 1000, 1);
            // K1 (status '1') and K3 (status '2') are accepted below, while K2 (status '0') is
            // refused, and a used card ends at '0'.
            SQL("insert into CardSharj (code,price,status) values('K1',20000,'1'),('K2',5000,'0'),('K3',5000,'2')");
            Assert.Equal("شارژ حساب با موفقیت انجام شد مبلغ شارژ شده : 20000تومان", SEND("Sharje,S1,K1,1000"));
            // 1000 + 20000 = 21000.
            Assert.Equal("21000", VALUE("select UCash as v from Users where Username='S1'"));
            Assert.Equal("0,S1", VALUE("select status||','||user_code as v from CardSharj where code='K1'"));
            Assert.Equal("20000", VALUE("select Price as v from Customer where CUCode='S1'"));
            // The cash that the client shows may be older than the account's.
            Assert.Equal("شارژ حساب با موفقیت انجام شد مبلغ شارژ شده : 5000تومان", SEND("Sharje,S1,K3,1000"));
            // The stale client figure of 1000 is ignored: 21000 + 5000 = 26000, so the price is
            // added to the stored cash.
            Assert.Equal("26000", VALUE("select UCash as v from Users where Username='S1'"));

            Assert.Equal("کد شارژ صحیح نیست یا قبلا استفاده شده است", SEND("Sharje,S1,K1,26000"));
            Assert.Equal("کد شارژ صحیح نیست یا قبلا استفاده شده است", SEND("Sharje,S1,K2,26000"));
            // Rejected cards leave the cash as it was.
            Assert.Equal("26000", VALUE("select UCash as v from Users where Username='S1'"));
        }

        [Fact]
        public async Task Clients_that_call_at_once_each_get_their_own_reply()
        {
            USER("T1", "p1", 3000, 2);
            USER("T2", "p2", 900, 1);
            string[] lines = { "Loggin,T1,p1,TC1", "Loggin,T2,p2,TC2", "connect,TC3,127.0.0.24,M12", "disconnect,TC4,127.0.0.25,T2" };
            string[] replies = { "NT1,F,T1,1403/01/01,3000,36,2,5000,0,", "NT2,F,T2,1403/01/01,900,9,1,6000,0,", CONNECTED, "disconnect" };
            // The 24 calls cycle through the four lines six times each. LongRunning gives each
            // call its own thread so that the requests overlap.
            Task<string>[] calls = Enumerable.Range(0, 24).Select(i => Task.Factory.StartNew(() => SEND(lines[i % 4]), TaskCreationOptions.LongRunning)).ToArray();
            for (int i = 0; i < calls.Length; i++)
            {
                // Each reply is checked against the line its own call sent, so a reply delivered
                // to the wrong caller fails the test. Repeated logins of the same user get the
                // same reply every time.
                Assert.Equal(replies[i % 4], await calls[i]);
            }
        }

        [Fact]
        public void Requset_Shutdown_answers_the_state_of_the_computer()
        {
            SEND("connect,SC1,127.0.0.19,M9");
            SEND("Exit,SC2,127.0.0.20");
            Assert.Equal("YES,SC1,0,", SEND("Requset_Shutdown,SC1"));
            // SC2 was never connected, so Exit created it with status 2.
            Assert.Equal("YES,SC2,2,", SEND("Requset_Shutdown,SC2"));
            Assert.Equal("NO,", SEND("Requset_Shutdown,NONE"));
        }

        [Fact]
        public void disconnect_frees_the_computer_and_records_the_exit()
        {
            USER("D1", "p", 1000, 3);
            SEND("connect,DC,127.0.0.21,M10");
            SEND("Loggin,D1,p,DC");
            Assert.Equal("disconnect", SEND("disconnect,DC,127.0.0.21,D1"));
            Assert.Equal("0,0", VALUE("select ComStatuse||','||UCode as v from Clients where ComName='DC'"));
            // The login and the disconnect leave two rows for the user.
            Assert.Equal("2", VALUE("select count(*) as v from INTER_EXIT where USERNAME='D1'"));
            // Disconnect comes straight after login here, and the row with a set exit time holds
            // 0.
            Assert.Equal("0", VALUE("select InterTime as v from INTER_EXIT where USERNAME='D1' and ExitTime<>'0'"));
        }

        [Fact]
        public void Exit_turns_the_computer_off_and_adds_an_unknown_one()
        {
            SEND("connect,EC1,127.0.0.22,M11");
            SEND("Exit,EC1,127.0.0.22");
            SEND("Exit,EC2,127.0.0.23");
            Assert.Equal("2", VALUE("select ComStatuse as v from Clients where ComName='EC1'"));
            // An unknown computer is inserted with status 2 and the IP it was sent with.
            Assert.Equal("2,127.0.0.23", VALUE("select ComStatuse||','||ComIp as v from Clients where ComName='EC2'"));
        }

        [Fact]
        public void GetLocalIPAddress_is_an_IPv4_address_of_this_machine()
        {
            // GetLocalIPAddress returns text, which must parse as an address.
            IPAddress ip = IPAddress.Parse(new AKT().GetLocalIPAddress());
            Assert.Equal(AddressFamily.InterNetwork, ip.AddressFamily);
            // InterNetwork is IPv4, and the address must be one of this host's own addresses.
            Assert.Contains(ip, Dns.GetHostAddresses(Dns.GetHostName()));
        }
    }
}
