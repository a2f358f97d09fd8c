/*
 * Writes trace messages stamped with the seconds since the class was first used and the seconds
 * since the previous message, using static timestamps that every caller shares.
 */
using System;
namespace GarmeRia
{
    public class MyDebug
    {
        private static DateTime s_dtStart = DateTime.Now;
        private static DateTime s_dtLast = DateTime.Now;
        public MyDebug()
        {
        }
        public static void MyOutputDebugStr(String msg)
        {
            TimeSpan t = DateTime.Now - s_dtStart;
            TimeSpan lastTime = DateTime.Now - s_dtLast;
            // Reset here so the next call measures its gap from this message.
            s_dtLast = DateTime.Now;

            String output = (t.TotalMilliseconds/1000).ToString("{00.000}")+" - " + (lastTime.TotalMilliseconds/1000).ToString("{00.000}");
            output += " - " + msg;
            System.Diagnostics.Trace.WriteLine(output);
        }
    }
}
