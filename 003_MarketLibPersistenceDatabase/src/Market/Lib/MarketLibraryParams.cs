namespace Market.Lib
{
    /// <summary>
    /// Parâmetros globais das bibliotecas Market
    /// </summary>
    public static class MarketLibraryParams
    {
        /// <summary>
        /// Exige a descrição (Field.Description) de todo campo mapeado ao carregar um objeto
        /// </summary>
        public static bool ValidateFieldDescriptionRequired { get; set; } = false;
    }
}
