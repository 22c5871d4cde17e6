/*
 * Environment checks and a numeric code derived from a date. IsMarket looks for a local IPv4
 * address with a fixed prefix and otherwise defers to IsDesenvolvedor, which requires two marker
 * files at the C: root. SenhaDiaria turns a date into a number with help from SenhaDiariaWeekOf.
 */
using System;
using System.IO;
using System.Net;

namespace Market.Lib.Functions
{
    public static class MarketUtils
    {
        public static bool IsDesenvolvedor()
        {
            return File.Exists("C:\\exec.dotnet") && File.Exists("C:\\flag.txt");
        }

        public static bool IsMarket()
        {
            var hostname = Dns.GetHostName();
            if( !hostname.IsEmpty(true) ) 
            {
                foreach (var i in Dns.GetHostAddresses(hostname))
                    if( i.ToString().StartsWith("192.168.60.") )
                        return true;                
            }

            return IsDesenvolvedor();
        }

        public static string SenhaDiaria(DateTime data)
        {
            // Sums the character codes of the "ddMMyy" text. Each digit counts 48 to 57, so the
            // sum lies between 288 and 342.
            char[] nums = data.ToString("ddMMyy").ToCharArray();
            int senha = 0;

            foreach (var c in nums)
                senha += (byte)c;

            // sd ends between 0 and 25: day 27 gives 26, which wraps to 1, and day 31 gives 30,
            // which wraps to 5.
            var sd = data.Day - 1;
            if (sd > 25)
                sd -= 25;

            var sw = SenhaDiariaWeekOf(data);
            if (sw > 51)
                sw = 0;

            int somaRelogio = (sd * 100) + sw + 369;
            return (senha * somaRelogio).ToString();
        }

        private static int SenhaDiariaWeekOf(DateTime fromDate)
        {
            // The AddMonths call moves beginningOfMonth back to the first of January, so weeks are
            // counted from the start of the year.
            DateTime beginningOfMonth = fromDate.AddDays(-fromDate.Day + 1).AddMonths(-fromDate.Month + 1),
                     endOfYear = beginningOfMonth.AddYears(1).AddDays(-1);

            int[] d = new int[] { 6, 7, 8, 9, 10, 4, 5 };
            int weekNo = ((fromDate - beginningOfMonth).Days + d[(int)beginningOfMonth.DayOfWeek]) / 7;
            switch (weekNo)
            {
                case 0:
                    // A weekNo of 0 retries with the day before that start, which is the last day
                    // of the previous year.
                    return SenhaDiariaWeekOf(beginningOfMonth.AddDays(-1));
                case 53:
                    if (endOfYear.DayOfWeek < DayOfWeek.Thursday)
                        return 1;
                    else
                        return weekNo;
                default: return weekNo;
            }
        }
    }
}
