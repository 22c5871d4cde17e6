namespace Market.Lib.Socket
{
    /// <summary>
    /// Conexão de um cliente com o servidor de socket (usada pelos delegates de ServerSocketMethods)
    /// </summary>
    public class ServerTcpLink { }
}

namespace Market.Lib.Socket.Ftp
{
    /// <summary>
    /// Cliente FTP que dispara FtpTransferEvent
    /// </summary>
    public class SimpleFtpClient { }
}
