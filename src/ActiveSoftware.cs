/*
 * Checks this machine's activation by comparing the stored activation code with one derived from
 * its processor and board IDs, caching the Setting values in static fields.
 */
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace GAMENET3
{
    public class ActiveSoftware
    {
        public static string SYSTEMCODE1;
        public static string SOFTWARECODE1;
        public static string ACTIVECODE1;

             public static string Activate1()
    {
                 DB_CONNECTION c = new DB_CONNECTION();
            
                c.GETDATA("select * from Setting");
                // Each row overwrites the fields, so the last row read wins.
                while (c.READER1().Read())
                {
                    SYSTEMCODE1 = c.READER1()["SYSTEMCODE"].ToString();
                    SOFTWARECODE1 = c.READER1()["SOFTWARECODE"].ToString();
                    ACTIVECODE1 = c.READER1()["ACTIVECODE"].ToString();
                }
                
                // Both hardware IDs are encrypted, then the processor result is encrypted again
                // using the board result as key; only an exact match counts.
                if (ACTIVECODE1 == SSTCryptographer.Encrypt(SSTCryptographer.Encrypt(getHardware.GetProcessorId(), "ACTIVATION_KEY_PLACEHOLDER"), SSTCryptographer.Encrypt(getHardware.GetBoardProductId(), "ACTIVATION_KEY_PLACEHOLDER")))
                {
                    return "active";
                }
                else
                {
                    return "deactive";
                }
    }
    }

   
}
