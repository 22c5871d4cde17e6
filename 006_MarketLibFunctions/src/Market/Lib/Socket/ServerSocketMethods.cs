using System.Collections.Generic;

/*
 * Delegates utilizados para o servidor de Socket (ServerSocket)
 * */

namespace Market.Lib.Socket
{
    /// <summary>
    /// Evento disparado a cada na nova conexão efetuada com o servidor de socket
    /// </summary>
    /// <param name="tcpLink">Referência para o socket do cliente que acaba de conectar</param>
    public delegate void ServerSocketClientConnect(ServerTcpLink tcpLink);

    /// <summary>
    /// Evento disparado ao serem recebidos dados enviados por um dos clientes conectados
    /// no servidor de socket
    /// </summary>
    /// <param name="client">Referência para o socket do cliente que enviou informação ao servidor</param>
    public delegate void ServerSocketAction(ServerTcpLink client);

    /// <summary>
    /// Evento disparado  ao ocorrer um erro na camada TCP do sistema de socket
    /// </summary>
    /// <param name="client">Referência para o socket do cliente que esta com erro</param>
    public delegate void ServerSocketError(ServerTcpLink client);

    /// <summary>
    /// Evento disparado a cada na nova conexão efetuada com o servidor de socket
    /// e necessita de um método de login como condição inicial de comparação
    /// </summary>
    /// <param name="user">Nome do Usuario</param>
    /// <param name="pass">Senha do Usuario</param>
    public delegate bool ServerSocketLoginCheck(string user, string pass);

    /// <summary>
    /// Receives the authentication values as key and value pairs; returning false rejects the
    /// client.
    /// </summary>
    public delegate bool ServerSocketCheckAuthentification(Dictionary<string, string> values);

    public delegate void ServerSocketEngineLog(string log);
}
