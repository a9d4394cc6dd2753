/*
 * Reassembles framed messages from a socket with a two-phase state machine, doing at most one
 * Receive per Read call. In the header phase, bytes collect at offset got until remaining hits
 * zero; then the start tag is checked and the length field sets the body size. In the body phase,
 * chunks are appended to recvBuffer until the body is complete. The body is then deserialized as a
 * command message and the header phase starts again. Read returns null until a whole message is
 * ready. Reset(Socket) must come before the first Read, because the constructors leave socket
 * unset.
 */
using System;
using UnityEngine;
using System.IO;
using System.Net.Sockets;


namespace VelbeLio
{
    internal class MessageReader
    {
        private enum RecvPhase
        {
            MessageSize,
            MessageBody
        }

        private Socket socket;
        /// <summary>
        /// Bytes still expected in the current phase. got counts header bytes already stored in
        /// bytes, and packageCount counts body bytes received.
        /// </summary>
        private int remaining;
        private int got;
        private int toRead;
        private int packageCount;
        /// <summary>
        /// Running total of all received bytes; Reset never clears it.
        /// </summary>
        private long totalRxBytes;
        private RecvPhase phase;
        private byte[] bytes;
        private MemoryStream recvBuffer;

        public long TotalRxBytes
        {
            get
            {
                return totalRxBytes;
            }
        }


        public MessageReader(int remaining)
        {
            this.bytes = new byte[1024];
            this.recvBuffer = new MemoryStream();
            Reset(RecvPhase.MessageSize, remaining);
        }

        public MessageReader() : this(0)
        {
        }

        public void Reset(Socket socket)
        {
            this.socket = socket;
            Reset(RecvPhase.MessageSize, HKNetManager.SOCKET_HEADER_SIZE);
        }
        private void Reset(RecvPhase phase, int remaining)
        {
            this.phase = phase;
            this.remaining = remaining;
            this.got = 0;
            this.toRead = 0;
            this.packageCount = 0;
            // Emptying and rewinding recvBuffer lets it hold the next body without a new
            // allocation.
            this.recvBuffer.SetLength(0);
            this.recvBuffer.Seek(0, System.IO.SeekOrigin.Begin);
        }
        private int SocketRecv(byte[] buffer, int start, int count)
        {
            int bytesRx = 0;
            // 只有在连接状态时才接收数据
            if (socket.Connected)
            {   
                bytesRx = socket.Receive(buffer, start, count, SocketFlags.None);
                // Nothing received though the socket was readable: the server closed the link.
                if (bytesRx == 0 && count > 0)
                {
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
            }
            // When the socket is not connected, nothing is read and 0 is returned, so Read makes
            // no progress instead of failing.
            totalRxBytes += bytesRx;
            return bytesRx;
        }
        // 读取消息
        public HKMessage Read(HKMessageBeanFactory factory)
        {
            int msgSize = 0;
            int msgType = 0;
            int bytesRx = 0;    // 接收字节数
            if (phase == RecvPhase.MessageSize)
            {   
                // 根据大小包省略读出来。
                if (remaining > 0)
                {
                    // 这个方法里面是 很简单的 receive，但是不一定一次就可以将传输的数据全部接受
                    // 所以要循环和判断接受的字节数，这样才能确保没有数据缺失
                    bytesRx = SocketRecv(bytes, got, remaining);
                    remaining -= bytesRx;   //拿现在剩余的长度去和读出的认为消息长度相比，来判断是否接受完整
                                            //如果没有接受完自然就要去继续接受了。
                    got += bytesRx;
                    HKDebug.Log("session == reivce begin " + bytesRx + " remaining=" + remaining + "===got" + got, "g", "HKDEBUG");
                }

                // 读取前两个字节(这两个字节是包头)
                short flag = XXBinaryMessageBeanFormat.GetInt16(bytes, 0);
                if(remaining==0)
                    HKDebug.Log("session == flag" + flag, "g", "HKDEBUG");
                // 包头标志不对则丢弃
                if (flag != HKMsgCodeDefine.BEGINTAG_MSG)
                {
                    HKDebug.Log("session ==error is message! = " + flag, "g", "HKDEBUG");
                    // Only a complete header with a wrong tag resets the phase. While the header
                    // is still partial, the call just returns null and the next Read keeps filling
                    // it.
                    if (remaining == 0)
                        Reset(RecvPhase.MessageSize, HKNetManager.SOCKET_HEADER_SIZE);
                    return null;
                }
                // The length field counts the 4 header bytes too, so 4 is subtracted: a field of
                // 20 gives a 16-byte body. Reset(MessageBody, 16) also clears got and
                // packageCount.
                if (remaining == 0)
                {
                    // 第三四个字节是 消息体的长度。
                    msgSize = XXBinaryMessageBeanFormat.GetInt16(bytes, 2) - 4;
                    HKDebug.Log("session == msgsize" + msgSize, "g", "HKDEBUG");
                    Reset(RecvPhase.MessageBody, msgSize);
                }
			}else{
                // 中间情况(包头接受完自然就是消息体)
                toRead = Math.Min(remaining, bytes.Length);
                // Each call reads at most bytes.Length (1024) bytes. A 3000-byte body takes at
                // least three calls, for example receiving 1024, 1024 and 952 bytes.
                bytesRx = SocketRecv(bytes, 0, toRead);
                packageCount += bytesRx;
                HKDebug.Log("session == read = size" + bytesRx + " ready size" + toRead, "g", "HKDEBUG");
                // 复制数据到 recvBuffer中
                this.recvBuffer.Write(bytes, 0, bytesRx);
                remaining -= bytesRx;
                // 消息体接受完成
                if (remaining == 0)
                {
                    // Rewinding lets Deserialize read the body from its start; packageCount passes
                    // the body length, which equals the bytes written.
                    this.recvBuffer.Seek(0, System.IO.SeekOrigin.Begin);
                    msgType = 0;    // 0 == command
                    // factory 封装了一下配置消息类。
                    HKMessage message = HKMessage.CreateMessage(msgType, factory);
                    message.Deserialize(this.recvBuffer, packageCount);
                    CommandMessage responseMessage = (CommandMessage)message;
                    HKDebug.Log("session == over = " + responseMessage.MessageBean.commandId, "g", "HKDEBUG");
                    Reset(RecvPhase.MessageSize, HKNetManager.SOCKET_HEADER_SIZE);
                    return message;
                }	
            }			
			return null;
		}
    }
}
