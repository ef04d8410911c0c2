/*
 * Reads the processor ID and the baseboard product name through WMI queries, returning the first
 * matching object's property as text.
 */
using System;
using System.Management;

namespace GAMENET3
{
    public class getHardware
    {
        public static string GetProcessorId()
        {
            return WMI("Win32_Processor", "ProcessorId");
        }

        public static string GetBoardProductId()
        {
            return WMI("Win32_BaseBoard", "Product");
        }

        // بدون WMI (مونو) رشته خالی برمی گردد
        static string WMI(string table, string property)
        {
            try
            {
                foreach (ManagementObject mo in new ManagementObjectSearcher("select " + property + " from " + table).Get())
                {
                    // Only the first object is used; a null property becomes an empty string
                    // through Convert.ToString.
                    return Convert.ToString(mo[property]);
                }
            }
            catch (NotImplementedException)
            {
            }
            // Reached when the query finds no objects or WMI is not implemented; other exceptions
            // propagate.
            return "";
        }
    }
}
