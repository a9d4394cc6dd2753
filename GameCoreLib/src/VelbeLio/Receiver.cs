/*
 * Receiver runs a loop that waits on the session's socket, reads messages through a MessageReader
 * and hands each non-null one to the session. The loop ends when the session is no longer
 * established, or after reporting any exception other than socket error 10035 to the session.
 */
namespace VelbeLio
{
    using System;
    using System.Net.Sockets;
    using XLua;

    public class Receiver
    {
        /// <summary>
        /// 会话。
        /// </summary>
        private HKSession session;

        /// <summary>
        /// 消息读取器。
        /// </summary>
        private MessageReader reader;

        /// <summary>
        /// 初始化消息接收线程。
        /// </summary>
        /// <param name="session">会话。</param>
        public Receiver(HKSession session)
        {
            this.session = session;
            reader = new MessageReader();
        }
        /// <summary>
        /// 已读取的字节数。
        /// </summary>
        public long TotalRxBytes
        {
            get
            {
                return reader.TotalRxBytes;
            }
        }
        /// <summary>
        /// 重置。
        /// </summary>
        public void Reset()
        {
            reader.Reset(session.Socket);
        }
        /// <summary>
        /// 接收线程执行。
        /// </summary>
        //Thread Loop
        public void ThreadRun()
        {
            Socket socket = session.Socket;
            reader.Reset(socket);

            HKMessage message = null;
            // Poll takes microseconds, so the heartbeat interval is treated as seconds; for
            // example, 30 becomes 30,000,000.
            int microsecond = session.HeartbeatInterval * 1000 * 1000;
            while (true)
            {
                try {
                    if (!session.Established) {
                        break;
                    }
                    if (socket.Connected) {
                        // A false result means the wait timed out, so the loop goes back and
                        // re-checks Established.
                        bool selectRead = socket.Poll(microsecond, SelectMode.SelectRead);
                        if (selectRead) { //有可读事件。
                            message = reader.Read(session.MessageBeanFactory);
                            // Read can return null, and only non-null messages are dispatched.
                            if (null != message) {
                                session.OnMessage(message);
                            }
                        }
                    } else {
                        // The loop does not exit here; it stops only once Established turns false.
                        session.onReceiverException(new Exception("与服务器断开连接"));
                    }
                } catch (SocketException exception) {
                    // Error code 10035 (would block: nothing to read yet) is no error; the loop reads on.
                    if (exception.NativeErrorCode != 10035) {
                        session.onReceiverException(exception);
                        break;
                    }
                } catch (Exception exception) {
                    // Any other failure is reported and ends the thread.
                    session.onReceiverException(exception);
                    break;
                }
            }
        }
    }
}
