/*
 * Sends formatted log text from a single process-wide instance to every registered IDatabaseLog
 * sink. Sinks are registered with Add and removed with Remove. Enabled is true only while at least
 * one sink is registered, so callers can skip building messages when no sink exists. LogSQL,
 * LogSimple and Error each build one string, which may start with a timestamp banner. They pass
 * the same string to every sink in list order. ShowMsg does not use the sinks; it goes to an
 * optional callback.
 */
using System;
using System.Collections.Generic;
using Market.Lib.Functions;

namespace Market.Lib.Persistence.Log
{
    public class LogManager
    {
        public static LogManager Instance
        {
            get
            {
                return LogManager.instance;
            }
        }

        private const string SEPARATOR = "-----------------------------------------------------------------------------------------\n";

        private List<IDatabaseLog> logs = new List<IDatabaseLog>();
        public List<IDatabaseLog> Logs
        {
            get
            {
                return this.logs;
            }
        }

        /// <summary>
        /// Optional callback read only by ShowMsg; the logging methods never call it.
        /// </summary>
        public Action<string> ShowMsgEvent { get; set; }

        /// <summary>
        /// Created when the type is first used and never reassigned in the code shown, so Instance
        /// and Enabled always see the same object.
        /// </summary>
        private static LogManager instance = new LogManager();
        public static bool Enabled
        {
            get
            {
                return instance != null && instance.Logs.Count > 0;
            }
        }

        /// <summary>
        /// Produces a banner line such as "---- 05/03/2024 14:07:09 ----" with day before month and
        /// a 24-hour clock, ending in a newline.
        /// </summary>
        private string GetDateTimeStr()
        {
            return "---------------------------------- " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " ----------------------------------\n";
        }

        public void AddLine()
        {
            foreach (IDatabaseLog log in Logs)
            {
                log.Log(SEPARATOR);
            }
        }

        /// <summary>
        /// The text always gets the banner and always ends in a newline. Example: LogSQL("SELECT
        /// 1") sends the banner line and then "SELECT 1\n". With showSeparator the text ends with
        /// the dashed separator line instead.
        /// </summary>
        public void LogSQL(string sql, bool showSeparator = false)
        {
            sql =
                this.GetDateTimeStr()
                + sql
                + (showSeparator ? SEPARATOR : "\n");

            foreach (IDatabaseLog log in Logs)
            {
                log.Log(sql);
            }
        }

        public void LogSimple(
            string msg,
            bool showSeparator = false
        )
        {
            // Here the flag adds the timestamp banner in front of the text, unlike LogSQL, where
            // it adds a trailing separator.
            if (showSeparator)
            {
                msg = this.GetDateTimeStr() + msg;
            }

            msg += "\n";

            foreach (IDatabaseLog log in Logs)
            {
                log.Log(msg);
            }
        }

        public void Error(
            Exception e,
            string info,
            Type errorClass,
            string methodName,
            bool showSeparator = true
        )
        {
            // Example: Error(e, "x", typeof(A), "M", false) gives "[Ns.A.M] x\n" + e.Message +
            // "\n\n". With no class and blank info, only e.Message and the two newlines are sent.
            // A non-null errorClass with a null methodName still prints the trailing dot.
            var errorMsg =
                (showSeparator ? this.GetDateTimeStr() : "")
                + ((errorClass != null) ? "[" + errorClass.FullName + "." + methodName + "] " : "")
                + ((!StringHelper.IsEmpty(info, true)) ? info : "")
                + ((errorClass != null || !StringHelper.IsEmpty(info, true)) ? "\n" : "")
                + e.Message
                + "\n"
                + "\n";

            foreach (IDatabaseLog log in Logs)
            {
                log.Log(errorMsg);
            }
        }

        /// <summary>
        /// Logs only the exception message, under a timestamp banner.
        /// </summary>
        public void Error(Exception e)
        {
            this.Error(e, null, null, null, true);
        }

        public void Add(IDatabaseLog log)
        {
            Logs.Add(log);
        }

        public void Remove(IDatabaseLog log)
        {
            Logs.Remove(log);
        }

        /// <summary>
        /// Does nothing when no callback is set.
        /// </summary>
        public virtual void ShowMsg(string msg)
        {
            if (ShowMsgEvent != null)
            {
                ShowMsgEvent(msg);
            }
        }
    }
}
