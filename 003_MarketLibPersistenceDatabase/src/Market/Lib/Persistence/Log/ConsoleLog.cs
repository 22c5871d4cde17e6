/*
 * Writes each message it receives to standard output, followed by a newline.
 */
using System;

namespace Market.Lib.Persistence.Log
{
    public class ConsoleLog : IDatabaseLog
    {
        public void Log(string sql)
        {
            Console.WriteLine(sql);
        }
    }
}
