using System;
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
            TcpClient connection = new TcpClient();
            IAsyncResult result = connection.BeginConnect(hostname, port, null, null);
            if (!result.AsyncWaitHandle.WaitOne(timeout_milliseconds))
            {
                connection.Close();
                throw new TimeoutException("连接超时");
            }
            try
            {
                connection.EndConnect(result);
            }
            catch (Exception)
            {
                connection.Close();
                throw;
            }
            return connection;
        }
    }
}
