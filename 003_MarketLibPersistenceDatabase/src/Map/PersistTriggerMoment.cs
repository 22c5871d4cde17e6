namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// Descritor de eventos de trigger para persistencia de objetos
    /// </summary>
    public enum PersistTriggerEvent
    {
        /// <summary>
        /// Gatilho de persistir o objeto como novo no banco de dados
        /// </summary>
        Insert = 0x0001,
        /// <summary>
        /// Gatilho de atualizar registro do objeto no banco de dados
        /// </summary>
        Update = Insert << 1,
        /// <summary>
        /// Gatilho de deletar do banco de dados o registro do objeto
        /// </summary>
        Delete = Insert << 2,
        /// <summary>
        /// Gatilho de gravar (atualizar) um registro já existente do objeto
        /// </summary>
        Save = Update,
        /// <summary>
        /// Gatilho de gravar o objeto em qualquer caso, seja inserção ou atualização
        /// </summary>
        SaveAnyway = Insert | Update
    }

    /// <summary>
    /// Descritor de momento de reação de gatilho de persistencia
    /// </summary>
    public enum PersistTriggerMoment
    {
        /// <summary>
        /// Reage ao executar o comando
        /// </summary>
        After = 0x0001,
        /// <summary>
        /// Reage antes de executar o comando
        /// </summary>
        Before = After << 1,
        /// <summary>
        /// Reage após executar a transação, neste momento o objeto é apenas informado do sucesso/falha da transação, sendo que o mesmo não pode impedir sua finalização.
        /// </summary>
        AfterTransaction = After << 2,
        /// <summary>
        /// Reage antes da transação mas antes de comitar a mesma, neste momento representa que a operação que acarretar gatilhos será comitada ou não, cada gatilho poderá decidir se verdadeiro for retornado como verdadeiro para o método chamador e este rejeitar a transação ou aceitar que ela seja comitada.
        /// </summary>
        BeforeTransaction = After << 3,
        /// <summary>
        /// Reage já dentro da transação, antes de executar o comando (mesmo momento de Before)
        /// </summary>
        OnInBeginTransaction = Before
    }
}
