/*
 * Exception carrying a message plus Solution and Detail texts. Constructors that omit either text
 * set it to an empty string, not null.
 */
using Market.Lib;

namespace Market.Model.Business
{
    public class BusinessException : MBaseException
    {
        #region Constructors

        public BusinessException(string message, string solution, string detail) : base(message)
        {
            this.Solution = solution;
            this.Detail = detail;
        }

        public BusinessException(string message, string solution) : base(message)
        {
            this.Solution = solution;
            this.Detail = string.Empty;
        }

        public BusinessException(string message) : base(message)
        {
            this.Solution = string.Empty;
            this.Detail = string.Empty;
        }

        #endregion
    }
}
