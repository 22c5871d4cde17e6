using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using Market.Lib.Persistence.Database.Engine;

namespace Market.Lib.Persistence.Database.SGDB
{
    /// <summary>
    /// Interface com as operações suportadas pelas classes que representam uma conexão com um banco de dados.
    /// </summary>
    public interface IConnection : IDisposable
    {
        /// <summary>
        /// Obtem a conexão padrão do ADO.NET.
        /// </summary>
        DbConnection Connection { get; }
        /// <summary>
        /// Indica se a conexão está ativa.
        /// </summary>
        bool Connected { get; set; }
        /// <summary>
        /// SGDB que a conexão está conectado.
        /// </summary>
        ISGDB SGDB { get; set; }
        /// <summary>
        /// Representa o contador de transações da conexão, a conexão esta em transação se esta propriedade possuir o valor maior que 0(zero), neste caso ele permanece em transação mesmo que chamado o Commit, apenas na última chamada do commit da pilha ele realmente finaliza a transação, em caso de erros rodando Rollback a pilha torna a zero e o Rollback real é executado na ultima chamada do Rollback feita a partir da pilha.
        /// </summary>
        int TransactionCount { get; set; }
        /// <summary>
        /// Lista de valores padrão dos campos da base.
        /// </summary>
        DefaultValues DefaultValues { get; set; }
        /// <summary>
        /// Parâmetros para persistencia
        /// </summary>
        PersistParams PersistParams { get; set; }

        #region Métodos

        /// <summary>
        /// Executa o comando passado como parametro diretamente no SGDB.
        /// </summary>
        /// <param name="sql">comando SQL</param>
        /// <returns>Retorna o número de registros afetados, por exemplo, nos comandos UPDATE, INSERT, DELETE</returns>
        int ExecuteNonQuery(string sql);
        /// <summary>
        /// Executa o comando passado como parametro diretamente no SGDB e retorna um DataReader para a execução do comando.
        /// </summary>
        /// <param name="sql">Comando SQL.</param>
        /// <returns>Retorna um Data Reader da execução do mesmo.</returns>
        IDataReader ExecuteReader(string sql);
        /// <summary>
        /// Executa o comando passado como parametro diretamente no SGDB e retorna um DataTable para a execução do comando.
        /// </summary>
        /// <param name="sql">Comando SQL.</param>
        /// <returns>Retorna um DataTable da execução do mesmo.</returns>
        DataTable ExecuteDataTable(string sql);
        /// <summary>
        /// Obtém um identificador de comando unico.
        /// </summary>
        /// <returns>Retorna um inteiro que é identifica unicamente o comando retornado pelo BD.</returns>
        int GetCommandID();
        /// <summary>
        /// Cancela a operação de um comando caso o SGDB suporte esta operação, neste caso o comando é interrompido e uma exceção é lançada na thread que estava executando o comando, caso o SGDB não suporte esta operação, o mesmo ignora o pedido de cancelamento.
        /// </summary>
        /// <param name="commandId">Identificador do comando que será cancelado, O Id é obtido pelo método GetCommandID e só é válido enquanto faltar a resposta do comando em execução ela deve ser imediatamente invalidada com a resposta.</param>
        void CancelCommand(int commandId);
        /// <summary>
        /// Obtem a mensagem da exceção gerada no caso do cancelamento lançar uma exceção
        /// </summary>
        /// <returns>Mensagem da última execução do cancelamento</returns>
        string GetCancelCommandErrorMessage();
        /// <summary>
        /// Inicia uma transação utilizando o esquema padrão de transações do ADO.NET IDbTransaction
        /// </summary>
        /// <returns>Retorna o objeto da transação criada, caso a conexão já esteja em execução de uma transação, retorna a mesma que está em execução, para evitar isso verifique o campo TransactionCount</returns>
        IDbTransaction BeginTransation();
        /// <summary>
        /// Comita a transação(Commit) do banco de dados
        /// </summary>
        /// <param name="transaction">Tranação que foi aberta, caso esteja em lote de transações o parametro é desconsiderado</param>
        void Commit(IDbTransaction transaction);
        /// <summary>
        /// Cancela a transação(Rollback) do banco de dados, esse método cancelar todo a operação do banco de dados, porem pode ser que não surta efeito algum caso o banco de dados não suporte transações(Rollback) ou esteja com o AutoCommit ativo.
        /// </summary>
        /// <param name="transaction">Tranação que foi aberta, caso esteja em lote de transações o parametro é desconsiderado</param>
        void Rollback(IDbTransaction transaction);
        /// <summary>
        /// Verifica a conexão com o banco de dados SGDB, lança uma exceção caso a conexão esteja falhada
        /// Caso a conexão esteja fechada, abre a mesma.
        /// </summary>
        void CheckConnection();
        /// <summary>
        /// Opens the underlying connection; Connected reflects the result.
        /// </summary>
        void Connect();
        /// <summary>
        /// Closes the underlying connection.
        /// </summary>
        void Disconnect();
        /// <summary>
        /// Obtem a lista dos schemas do BD
        /// </summary>
        /// <returns>Retorna uma lista com os nomes dos schemas</returns>
        List<string> GetSchemas();
        /// <summary>
        /// Obtem uma lista das tabelas de um schema do bd
        /// </summary>
        /// <param name="schema">Caso vazio retorna das tabelas do BD, caso preenchido retorna das tabelas do schema passado como parametro</param>
        /// <returns>Retorna uma lista com os nomes das tabelas da consulta do BD</returns>
        List<string> GetTables(string schema = "");

        #endregion
    }
}
