/*
 * Exception that carries only a message, built on MException.
 */
namespace Market.Lib.Persistence.Database.Engine
{
    public class LoaderException : MException
    {
        public LoaderException(string message) 
            : base(message) { }
    }
}
