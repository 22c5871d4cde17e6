/*
 * Exception for report errors; it only passes a message to MBaseException.
 */
using Market.Lib;

namespace Market.Model.Report
{
    public class ReportException : MBaseException
    {
        public ReportException(string message)
            : base(message)
        {

        }
    }
}
