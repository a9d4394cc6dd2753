using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace VelbeLio
{
    /// <summary>
    /// One TCP connection to the game server. A sender thread writes the queued commands and a
    /// receiver thread reads the replies into a queue that HKNetManager.Update empties on the
    /// main thread.
    /// </summary>
    public class HKSession
    {
        private readonly HKMessageBeanFactory factory;
        private readonly bool crypto;
        private readonly Sender sender;
        private readonly Receiver receiver;
        private readonly BlockingQueue<HKMessageBean> recvQueue = new BlockingQueue<HKMessageBean>(false);

        private Socket socket;
        private volatile bool established;
        private volatile bool closed;
        private volatile bool socketError;

        public Thread receiverThread;
        private Thread senderThread;

        public HKSession(HKMessageBeanFactory factory, bool crypto)
        {
            this.factory = factory;
            this.crypto = crypto;
            // Receiver polls with this many seconds as its timeout.
            HeartbeatInterval = 5;
            sender = new Sender(this);
            receiver = new Receiver(this);
        }

        public HKMessageBeanFactory MessageBeanFactory
        {
            get { return factory; }
        }

        public Socket Socket
        {
            get { return socket; }
        }

        /// <summary>
        /// Whether commands are 3DES-encrypted; the key needs both timestamps.
        /// </summary>
        public bool Crypto
        {
            get { return crypto; }
        }

        public UInt64 ClientTimestamp { get; set; }

        public UInt64 ServerTimestamp { get; set; }

        public int HeartbeatInterval { get; set; }

        public bool Established
        {
            get { return established; }
        }

        /// <summary>
        /// True once the session was closed on purpose (Close), not lost.
        /// </summary>
        public bool Closed
        {
            get { return closed; }
        }

        public bool Socket_Error
        {
            get { return socketError; }
        }

        public void Socket_Error_set()
        {
            socketError = true;
        }

        /// <summary>
        /// Connects and starts both threads. Returns 0 on success, else the socket error code
        /// (or -1 when the host can't be resolved).
        /// </summary>
        public int Open(string ip, int port)
        {
            Shut();
            try
            {
                IPAddress address;
                if (!IPAddress.TryParse(ip, out address))
                {
                    IPAddress[] addresses = Dns.GetHostAddresses(ip);
                    if (addresses.Length == 0)
                    {
                        return -1;
                    }
                    address = addresses[0];
                }
                Socket s = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                s.NoDelay = true;
                s.Connect(new IPEndPoint(address, port));
                socket = s;
            }
            catch (SocketException ex)
            {
                return ex.ErrorCode != 0 ? ex.ErrorCode : -1;
            }
            catch (Exception)
            {
                return -1;
            }

            recvQueue.Clear();
            sender.Reset();
            receiver.Reset();
            closed = false;
            socketError = false;
            established = true;

            receiverThread = new Thread(receiver.ThreadRun) { IsBackground = true, Name = "HKSession.Receiver" };
            senderThread = new Thread(sender.ThreadRun) { IsBackground = true, Name = "HKSession.Sender" };
            receiverThread.Start();
            senderThread.Start();
            return 0;
        }

        public void Close()
        {
            closed = true;
            Shut();
        }

        private void Shut()
        {
            established = false;
            Socket s = socket;
            if (s != null)
            {
                try
                {
                    s.Shutdown(SocketShutdown.Both);
                }
                catch (Exception)
                {
                }
                s.Close();
            }
        }

        public int RecvPackageSize()
        {
            return recvQueue.getSize();
        }

        public int SendPackageSize()
        {
            return sender.getSendQueueSize();
        }

        /// <summary>
        /// The next received command, or null when none is waiting.
        /// </summary>
        public HKMessageBean RecvCommand()
        {
            if (!established)
            {
                throw new SessionLostException();
            }
            return recvQueue.Dequeue();
        }

        public void SendCommand(int cmdId, HKMessageBean mbean)
        {
            if (!established)
            {
                throw new SessionLostException();
            }
            mbean.commandId = cmdId;
            sender.Send(mbean);
        }

        /// <summary>
        /// Called on the receiver thread for each whole message.
        /// </summary>
        public void OnMessage(HKMessage message)
        {
            if (message.Type == HKMessage.Types.COMMAND)
            {
                HKMessageBean bean = ((CommandMessage)message).MessageBean;
                if (bean != null)
                {
                    recvQueue.Enqueue(bean);
                }
            }
        }

        public void onReceiverException(Exception ex)
        {
            Lost(ex);
        }

        public void onSenderException(Exception ex)
        {
            Lost(ex);
        }

        private void Lost(Exception ex)
        {
            // After Close the threads see the closed socket; that is no error.
            if (closed || !established)
            {
                return;
            }
            UnityEngine.Debug.LogError("session lost: " + ex.Message);
            socketError = true;
            Shut();
        }
    }
}
