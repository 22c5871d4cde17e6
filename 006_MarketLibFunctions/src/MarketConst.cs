/*
 * Shared directory name and flag-file path, kept as compile-time constants.
 */
namespace Market.Lib.Functions
{
    public static class MarketConst
    {
        public const string DIRETORIO_MARKET = "Market";
        public const string FLAG_WIN1252 = "C:\\Market\\Config\\GESTOR\\Flags\\win1252";
    }
}
