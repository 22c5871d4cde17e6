namespace PelneVex.Controller
{
    /// <summary>
    /// Shared constants for the collector. The two-letter codes are compile-time constants, so any
    /// assembly referencing them embeds the value; changing one requires rebuilding every consumer.
    /// Each code should stay unique, since it identifies the record type it tags. The pallet level
    /// limit is an inclusive maximum, so level 2 is within hand reach and level 3 is not.
    /// </summary>
    public static class MWMSCons
    {
        /// <summary>
        /// Sigla da tabela de Palete
        /// </summary>
        public const string SIGLA_PALETE = "PL";

        /// <summary>
        /// Sigla da tabela de Produto
        /// </summary>
        public const string SIGLA_PRODUTO = "PR";

        /// <summary>
        /// Sigla da tabela de Posição
        /// </summary>
        public const string SIGLA_POSICAO = "PS";

        /// <summary>
        /// Sigla da tabela de Caixa
        /// </summary>
        public const string SIGLA_CAIXA = "CX";

        /// <summary>
        /// Sigla da tabela de Celula
        /// </summary>
        public const string SIGLA_CELULA = "CE";

        /// <summary>
        /// Sigla da tabela de Movimento
        /// </summary>
        public const string SIGLA_MVTO = "MV";

        /// <summary>
        /// Sigla da tabela de Operador
        /// </summary>
        public const string SIGLA_OPERADOR = "OP";

        /// <summary>
        /// Sigla da tabela de Deposito
        /// </summary>
        public const string SIGLA_DEPOSITO = "DP";

        /// <summary>
        /// Sigla da tabela de Separacao
        /// </summary>
        public const string SIGLA_SEPARACAO = "SE";

        /// <summary>
        /// Sigla da tabela de Ressuprimento
        /// </summary>
        public const string SIGLA_RESSUPRIMENTO = "RE";

        /// <summary>
        /// Sigla da tabela de Destino de Carga
        /// </summary>
        public const string SIGLA_DESTINO_CARGA = "DE";

        /// <summary>
        /// Sigla da tabela de Carga
        /// </summary>
        public const string SIGLA_CARGA = "CA";

        /// <summary>
        /// Sigla da tabela de Inventario
        /// </summary>
        public const string SIGLA_INVENTARIO = "IV";

        /// <summary>
        /// Sigla da tabela de Transferência (Entre depositos)
        /// </summary>
        public const string SIGLA_TRANSFERENCIA = "TS";

        /// <summary>
        /// Sigla da tabela de Loja
        /// </summary>
        public const string SIGLA_LOJA = "LJ";

        /// <summary>
        /// Nivel máximo de alcance de mãos do palete
        /// </summary>
        public const int NIVEL_MAXIMO_PALETE_ALCANCE_MAOS = 2;
    }
}
