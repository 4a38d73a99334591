using System;
using System.Net;
using System.Net.Sockets;

namespace Usb_can
{
    /// <summary>
    /// 带超时的TCP连接
    /// </summary>
    public class TcpClientWithTimeout
    {
        string hostname;
        int port;
        int timeout_milliseconds;

        public TcpClientWithTimeout(string hostname, int port, int timeout_milliseconds)
        {
            this.hostname = hostname;
            this.port = port;
            this.timeout_milliseconds = timeout_milliseconds;
        }

        /// <summary>
        /// 连接成功返回客户端,拒绝或超时抛出异常
        /// </summary>
        public TcpClient Connect()
        {
            // 非阻塞连接,在超时内等待完成
            TcpClient connection = new TcpClient();
            try
            {
                connection.Client.Blocking = false;
                try
                {
                    // hostname must be an IP literal; a host name throws FormatException.
                    connection.Client.Connect(IPAddress.Parse(hostname), port);
                }
                catch (SocketException ex) when (ex.SocketErrorCode == SocketError.WouldBlock || ex.SocketErrorCode == SocketError.InProgress)
                {
                    // Poll takes microseconds: 3000 ms becomes 3,000,000. Timeouts above about
                    // 2147 s overflow int.
                    if (!connection.Client.Poll(timeout_milliseconds * 1000, SelectMode.SelectWrite))
                    {
                        throw new TimeoutException("连接超时");
                    }
                    // Writable does not mean connected. SO_ERROR holds the reason for a refused
                    // connection.
                    int error = (int)connection.Client.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Error);
                    if (error != 0)
                    {
                        throw new SocketException(error);
                    }
                }
                // Blocking mode is restored before the client is handed to the caller.
                connection.Client.Blocking = true;
            }
            catch (Exception)
            {
                // Any failure closes the socket before rethrowing, so a failed connect does not
                // keep it open.
                connection.Close();
                throw;
            }
            return connection;
        }
    }
}
