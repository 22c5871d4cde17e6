/*
 * Defines what an FTP transfer callback receives: direction, local and remote paths, and size and
 * rate figures.
 */
using System;
using System.Net.Sockets;

namespace Market.Lib.Socket.Ftp
{
    public enum FtpAction { Download, Upload }

    public delegate void FtpTransferEvent(SimpleFtpClient sender, FtpWorkArgs args);

    /// <summary>
    /// As a struct, args reach each handler by value, so a handler's edits never reach the sender.
    /// </summary>
    public struct FtpWorkArgs {
        public FtpAction Action;
        public string LocalPath;
        public string RemotePath;

        public long TransferedSize;
        public long FileSize;
        public long TransferRate;
    }
}
