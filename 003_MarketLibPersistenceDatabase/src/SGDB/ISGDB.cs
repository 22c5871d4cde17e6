using System;
using System.Collections.Generic;

using Market.Lib.Persistence.Database.Map;
using System.Data.Common;

namespace Market.Lib.Persistence.Database.SGDB
{
    /// <summary>
    /// Representa as informações refletivas e os métodos de um SGDB específico
    /// </summary>
    public interface ISGDB
    {
        /// <summary>
        /// Obtém a conexão do SGDB que está instanciado
        /// </summary>
        IConnection Connection { get; set; }
        /// <summary>
        /// True when the database has schemas; when false, schema parts of names and
        /// GetSQL_CreateSchema should not be relied on.
        /// </summary>
        bool SupportSchema { get; }
        /// <summary>
        /// Obtém a string dos comandos DML Insert que são executados no BD
        /// </summary>
        /// <param name="obj">Objeto a ser persistido(Salvo no BD) para obter os valores dos campos que serão salvos</param>
        /// <param name="hasReturningClause">Indica se o comando Insert contempla a cláusula returning do SGDB para obter valores ao executar o Insert</param>
        /// <returns>Retorna o comando DML do Insert do objeto passado como parâmetro</returns>
        string GetDML_Insert(object obj, out bool hasReturningClause);
        /// <summary>
        /// Obtém a string dos comandos DML Insert que são executados no BD
        /// </summary>
        /// <param name="table">Tabela mapeada</param>
        /// <param name="values">Coleção com os campos de banco e os valores</param>
        /// <param name="returningFields">Campos de banco que retornarão valores</param>
        string GetDML_Insert(TableAttribute table, Dictionary<Field, object> values, IEnumerable<Field> returningFields);
        /// <summary>
        /// Obtém a string dos comandos DML da Atualização(Update) que são executados no BD
        /// </summary>
        /// <param name="newObj">Objeto com os valores novos que serão atualizados(persistidos) para obter os valores dos campos que serão atualizados</param>
        /// <param name="oldObj">Objeto com os valores antigos que serão atualizados(persistidos) para comparar os valores para a cláusula Where do SQL, caso este valor seja nulo e o newObj possua validação de concurrent ela será mesmo assim gerada com a verificação do identificador primario do objeto como parte da mesma</param>
        /// <returns>Retorna o comando DML do Update do objeto passado como parâmetro</returns>
        string GetDML_Update(object newObj, object oldObj);
        /// <summary>
        /// Obtém a string dos comandos DML da Atualização(Update) que são executados no BD, apenas com os campos modificados(alterados) no objeto passado como parâmetro.
        /// </summary>
        /// <param name="obj">Objeto com os valores que serão atualizados(persistidos) para obter os valores dos campos que serão atualizados e efetuando a comparação com o banco para obter os campos que serão omitidos em virtude dos mesmos não terem sido alterados</param>
        /// <returns>Retorna o comando DML do Update do objeto passado como parâmetro</returns>
        string GetDML_Update(object obj);
        /// <summary>
        /// Obtém a string dos comandos DML da Atualização(Update) que são executados no BD
        /// </summary>
        /// <param name="table">Tabela a ser alterada</param>
        /// <param name="values">Campos/Valores novos</param>
        /// <param name="where">Campos/Valores de condição(WHERE) da atualização</param>
        /// <param name="ignoreEmptyWhere">caso a coleção de campos/valores de condição estiver vazia, considera que a operação e desejada para todo as linhas da tabela</param>
        string GetDML_Update(TableAttribute table, Dictionary<Field, object> values, Dictionary<Field, object> where, bool ignoreEmptyWhere = false);
        /// <summary>
        /// Obtém a string dos comandos DML da exclusão(Delete) que são executados no BD
        /// </summary>
        /// <param name="obj">Objeto com os valores que serão desassociados(excluidos) do BD</param>
        /// <param name="onlyPK">Usa apenas o valor do atributo PK(true) ou todos os valores das propriedades que possuem o valor do  mapeamento isPK(false) para criação do filtro da exclusão</param>
        /// <param name="ignoreEmptyWhere">caso os campos da tabela estiverem vazios, considera que a operação é desejada para todo as linhas da tabela, caso os campos não estiverem vazios ele continua gerando o comando</param>
        /// <returns>Retorna o comando DML do Delete do objeto passado como parâmetro</returns>
        string GetDML_Delete(object obj, bool onlyPK = true, bool ignoreEmptyWhere = false);
        /// <summary>
        /// Obtém a string dos comandos DML da exclusão(Delete) que são executados no BD
        /// </summary>
        /// <param name="table">Tabela a ser limpada</param>
        /// <param name="where">Campos/Valores do where de exclusão</param>
        /// <param name="onlyPK">Usa apenas o valor do atributo PK(true) ou todos os valores das propriedades que possuem o valor do  mapeamento isPK(false) para criação do filtro da exclusão</param>
        /// <param name="ignoreEmptyWhere">caso a coleção de campos/valores de condição estiver vazia, considera que a operação e desejada para todo as linhas da tabela</param>
        string GetDML_Delete(TableAttribute table, Dictionary<Field, object> where, bool onlyPK = true, bool ignoreEmptyWhere = false);
        /// <summary>
        /// Obtém da coleção de valores (Field/Value) uma cláusula where
        /// </summary>
        /// <param name="obj">Objeto com os valores que serão filtrados</param>
        /// <param name="filterOnlyPK">Indica se obtem apenas PK(true) os campos com a flag isPK ou todos os campo(false)</param>
        /// <param name="alias">Alias que iniciará cada nome do campo, usado para diferenciação em querys que necessitam</param>
        /// <param name="checkTable">Indica se é para inserir nomes das tabelas antes dos campos</param>
        /// <returns>Retorna o parte da query da cláusula where</returns>
        string GetDML_Where(object obj, bool filterOnlyPK = true, string alias = "", bool checkTable = true);
        /// <summary>
        /// Obtém da coleção de valores (Field/Value) uma cláusula where
        /// </summary>
        /// <param name="values">Valores para se criar o where</param>
        /// <param name="filterOnlyPK">Indica se obtem apenas PK(true) os campos com a flag isPK ou todos os campo(false)</param>
        /// <param name="alias">Alias que iniciará cada nome do campo, usado para diferenciação em querys que necessitam</param>
        /// <returns>Retorna o parte da query da cláusula where</returns>
        string GetDML_Where(Dictionary<Field, object> values, bool filterOnlyPK = true, string alias = "");
        /// <summary>
        /// Obtém a string dos comandos DML da consulta(Select) que são executados no BD
        /// </summary>
        /// <param name="type">Tipo da classe a ser efetuada a pesquisa</param>
        /// <param name="pars">parametros para o select</param>
        /// <returns>Retorna o comando DML do select do objeto passado como parâmetro</returns>
        string GetSelect(Type type, SelectParams pars = null);
        /// <summary>
        /// Obtém a string dos comandos DML da consulta(Select) que são executados no BD
        /// </summary>
        /// <param name="obj">Objeto com os valores que servirão para uma pesquisa</param>
        /// <param name="pars">parametros para o select</param>
        /// <returns>Retorna o comando DML do select do objeto passado como parâmetro</returns>
        string GetSelect(object obj, SelectParams pars = null);
        /// <summary>
        /// Método responsável por montar o nome da tabela na sintax do BD, usando schema, delimitador, etc, se o objeto não for do tipo TableAttribute retorna o nome da tabela do tipo passado como parametro
        /// Obs: para nome genérico use o método abaixo
        /// </summary>
        /// <param name="domain">Tabela que será montado o nome</param>
        /// <returns>Nome da tabela montado na sintax do BD</returns>
        string GetSQLPart_DomainName(Domain domain);
        /// <summary>
        /// Método responsável por montar o nome de um domain usando a sintax do BD
        /// </summary>
        /// <param name="mappedDomain">Tipo do objeto de domain</param>
        /// <returns>Nome na sintax do BD</returns>
        string GetSQLPart_DomainName(Type mappedDomain);
        /// <summary>
        /// Método responsável por montar o nome da tabela na sintax do BD, usando schema, delimitador, etc, se o objeto não for do tipo TableAttribute retorna o nome da tabela do tipo passado como parametro
        /// </summary>
        /// <param name="table">Tabela que será montado o nome</param>
        /// <returns>Nome da tabela montado na sintax do BD</returns>
     
        string GetSQLPart_TableName(TableAttribute table);
        /// <summary>
        /// Builds the table name from a mapped type, following the TableAttribute overload's rules.
        /// </summary>
        string GetSQLPart_TableName(Type mappedTable);
        /// <summary>
        /// Takes an instance; per the overload above, a value that is not a TableAttribute resolves
        /// to its type's table name.
        /// </summary>
        string GetSQLPart_TableName(object mappedTable);
        /// <summary>
        /// Método responsável por montar o nome da coluna na sintax do BD
        /// </summary>
        /// <param name="field">Campo que será montado o nome</param>
        /// <returns>Nome da coluna montado na sintax do BD</returns>
        string GetSQLPart_FieldName(Field field);
        /// <summary>
        /// Método responsável por montar o valor da coluna na sintax do BD
        /// </summary>
        /// <param name="field">Campo que será montado o valor</param>
        /// <param name="value">Valor que será montado</param>
        /// <returns>Valor que o campo deve possuir na sintax do BD</returns>
        string GetSQLPart_FieldValue(Field field, object value);
        /// <summary>
        /// Obtém o comando SQL de criação de um tipo de dados
        /// </summary>
        /// <param name="dataType">Definição de tipo de dados</param>
        /// <returns>Retorna a string contendo o comando SQL de criação do dominio</returns>
        string GetSQLPart_CreateObjectDataType(FieldTypeDefinition dataType);
        /// <summary>
        /// Método responsável por montar o comando SQL de criação de esquema
        /// </summary>
        /// <param name="schemaName">Nome do esquema que será criado</param>
        string GetSQL_CreateSchema(string schemaName);
        /// <summary>
        /// Método responsável por montar o comando SQL de criação de esquema
        /// </summary>
        /// <param name="databaseObject">Objeto que possua TableAttribute mapeado e será criado no banco de dados</param>
        string GetSQL_CreateSchema(Type databaseObject);
        /// <summary>
        /// Método responsável por montar o comando SQL de criação de um dominio no banco de dados
        /// </summary>
        /// <param name="domain">Definição do domínio que será criado no banco de dados</param>
        /// <returns>Retorna a string contendo o comando SQL de criação do dominio</returns>
        string GetSQL_CreateDomain(Domain domain);
        /// <summary>
        /// Método responsável por montar o comando SQL de criação de um tabela no banco de dados
        /// </summary>
        /// <param name="databaseTable">Tabela que será criada no banco de dados</param>
        /// <returns>Retorna a string contendo o comando SQL de criação da tabela</returns>
        string GetSQL_CreateTable(Type databaseTable);
    }
}
