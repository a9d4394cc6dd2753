/*
 * Queues outgoing messages and sends each one framed, from a thread running ThreadRun. SendToPeer
 * writes a start tag and a length placeholder, serializes the message, patches the real length and
 * sends until the whole packet is out. Commands are 3DES-encrypted when session.Crypto is on. Each
 * command's key is rebuilt from the two timestamps, the sequence number and a salt table of SHA-1
 * hashes of Fibonacci numbers.
 */
using System;
using UnityEngine;
using System.IO;
using System.Net.Sockets;
using System.Collections;
using System.Security.Cryptography;

namespace VelbeLio
{
	public class Sender
	{	
		private const int FIBONACCI_NUM = 64;
		private const int CRYPTO_KEY_LEN = 24;
		private const int SHA_LEN = 20;
		private const UInt64 MASK = 255;
		
		private HKSession session;
		private BlockingQueue<HKMessage> queue;
		// 收到命令应答
		private BlockingQueue<int> ackQ;
		
		private MemoryStream buf;
		
		private TripleDESCryptoServiceProvider des3Provider;
		private SHA1CryptoServiceProvider sha1Provider;
		private byte[] cryptoKey;
		/// <summary>
		/// Count of commands sent since the last Reset; it selects the salt entry and also feeds
		/// the key material.
		/// </summary>
		private UInt64 sequence;
		private byte[][] salt;
		private byte[] bytes8;
		
		private Int64 totalTxBytes;
		
		public UInt64 Sequence{
			get{
				return sequence;
			}
		}
		
		public Int64 TotalTxBytes{
			get{
				return totalTxBytes;
			}
		}
		
		public Sender(HKSession session)
		{
			this.session = session;
			queue = new BlockingQueue<HKMessage>();
			ackQ = new BlockingQueue<int>();
			
			buf = new MemoryStream();
			sequence = 0;
			des3Provider = new TripleDESCryptoServiceProvider();
			des3Provider.Mode = CipherMode.ECB; // 设置3des算法的加密模式
			des3Provider.Padding = PaddingMode.PKCS7; // 设置数据填充方式模式
			sha1Provider = new SHA1CryptoServiceProvider();
			cryptoKey = new byte[CRYPTO_KEY_LEN];
			bytes8 = new byte[8];
			InitSalt();
		}
		
		// Fibonacci
		// 斐波那契数列(Fibonacci)
		private UInt64 fibonacci(int n) 
		{
			// Binet's closed form, computed in double precision and truncated toward zero by the
			// UInt64 cast.
			double sq5 = Math.Pow(5, 0.5);
			double k1 = 1 / sq5;
			double pn1 = Math.Pow(((sq5 + 1) / 2), n);
			double pn2 = Math.Pow(((1 - sq5) / 2), n);
			double des = k1 * ((pn1) - (pn2));
			return (UInt64)des;
		}
		
		// 初始化时，生成 salt 对称密钥
		private void InitSalt()
		{
			salt = new byte[FIBONACCI_NUM][];
			for (int i = 0; i < FIBONACCI_NUM; i++) {
				// Entry i hashes F(i+2) written as 8 bytes, least significant first, so the table
				// holds 64 SHA-1 digests of 20 bytes each.
				UInt64 v = fibonacci(i + 2);
				for (int j = 0; j < 8; j++) {
					bytes8 [j] = (byte)((v >> (j << 3)) & MASK);
				}
                salt[i] = sha1Provider.ComputeHash(bytes8);
            }
		}
		
		// 基准数
		private byte[] ShaApplication(UInt64 cts, UInt64 sts, UInt64 seq) {
            int bsh = 0;
            byte kc = 0, ks = 0, kseq = 0;
            // Byte j of the result is the XOR of byte j of each input, taking the low byte first;
            // the 8 mixed bytes are then hashed to 20 bytes.
            for (int j = 0; j < 8; j++) {
                bsh = j << 3;
                kc = (byte)((cts >> bsh) & MASK);
                ks = (byte)((sts >> bsh) & MASK);
                kseq = (byte)((seq >> bsh) & MASK);
                bytes8[j] = (byte) (kc ^ ks ^ kseq);
            }
            return sha1Provider.ComputeHash(bytes8);
		}
		
		// 创建3des网络层加密密钥
		public void CreateCryptoKey(UInt64 cts, UInt64 sts, UInt64 sequ, byte[] key)
		{
			// Example: sequence 70 picks salt[70 % 64] = salt[6]. key must hold at least 24 bytes.
			// Bytes 0-3 end up as salt only, 4-19 as salt XOR hash, and 20-23 as hash only,
			// because the clear left them zero.
			byte[] newsalt = salt[sequ % FIBONACCI_NUM];
			byte[] shaApplication = ShaApplication(cts, sts, sequ);
			Array.Clear (key, 0, CRYPTO_KEY_LEN);
			Array.Copy (newsalt, key, SHA_LEN);
			for (int i = 0; i < SHA_LEN; i++) {
				// 异或执行按位操作
				key[i + 4] ^= shaApplication[i];	// 随机位移4位 到20(20+4) 
			} 
		}


        // 发送消息入队列
        public void Send(HKMessage message)
		{   
			queue.Enqueue(message);
		}

		public int getSendQueueSize()
		{
			return queue.getSize ();
		}

	    // 重置队列等
		public void Reset()
		{
			// Dropping queued messages and zeroing sequence makes the first command after Reset
			// use salt[0] again.
			queue.Clear();
			ackQ.Clear();
			buf.SetLength(0);
			buf.Seek(0, System.IO.SeekOrigin.Begin);
			sequence = 0;
		}
		
		public void Send(HKMessageBean mbean){
			CommandMessage message = new CommandMessage(mbean, session.MessageBeanFactory);
			Send (message);
		}
		
		private int SocketSend(Socket socket, byte[] buffer, int offset, int count)
		{
			int bytesTx = socket.Send(buffer, offset, count, SocketFlags.None);
			totalTxBytes += bytesTx;
			return bytesTx;
		}

        public void OnCommandAck()
		{   // 收到命令应答
			ackQ.Enqueue(1);
		}
		
		// encrypt message
		// 加密消息
		// 把消息加密后发送给 对方	
		public bool SendToPeer(HKMessage message)
		{
			// 消息体长度
			short msgBodyLen = SHA_LEN;
			// buf is reused across packets, so it is emptied first; the length written next is
			// only a placeholder, overwritten once the body size is known.
			buf.SetLength(0);
			// 往 buf 里放入消息头
			XXBinaryMessageBeanFormat.PutInt16(buf, HKMsgCodeDefine.BEGINTAG_MSG);
			// 往 buf 里放入消息体长度
			XXBinaryMessageBeanFormat.PutInt16(buf, msgBodyLen);
			// 命令消息，3des 加密
			if (message.Type == HKMessage.Types.COMMAND &&
			    session.Crypto)
			{
				CreateCryptoKey(session.ClientTimestamp,
				                session.ServerTimestamp,
				                sequence, cryptoKey);
				// The CryptoStream is flushed but not disposed, because disposing it would also
				// close buf, which the length patch and the send below still need.
				CryptoStream cryptoStream =
					new CryptoStream(buf, des3Provider.CreateEncryptor(cryptoKey, null), CryptoStreamMode.Write);
				message.Serialize(cryptoStream);
				cryptoStream.FlushFinalBlock();	// 确保数据被写入到基础数据源中，并清除缓冲区
			} else {
				message.Serialize(buf);
			}

			// 整个包大小
			int packetLen = (int)buf.Length;
			// 消息体长度(计算是 send 的大小)，用于"发送消息入队列"后的包的大小计算
			msgBodyLen = (short)(packetLen - HKNetManager.SOCKET_HEADER_SIZE);
			// 放入消息包结构
			buf.Seek(2, System.IO.SeekOrigin.Begin);
			XXBinaryMessageBeanFormat.PutInt16(buf, msgBodyLen);
			// 用于下面的 SocketSend 函数的调用计算大小
			int currentByteOffset = packetLen;
			int offset = 0;
			int bytesTx = 0;
			// GetBuffer returns the stream's backing array, which can be longer than the packet,
			// so only packetLen bytes from offset 0 are sent.
			byte[] data = buf.GetBuffer();
			// 计划发送的字节数
			while (currentByteOffset > 0) {
				try {
					// Send may accept only part of the data: with 100 bytes left and 60 accepted,
					// the next try starts at offset 60 with 40 to go.
					bytesTx = SocketSend(session.Socket, data, offset, currentByteOffset);
				} catch (SocketException ex) {
					if (ex.NativeErrorCode != 10035) { throw; }
					// 10035: 发送缓冲区满，等待可写后继续发送剩余部分
					session.Socket.Poll(-1, SelectMode.SelectWrite);
					continue;
				}
				if (bytesTx <= 0) {
					return false;
				}
				currentByteOffset -= bytesTx;
				offset += bytesTx;
			}
			return true;
		}
		
		public void ThreadRun()
		{
			HKMessage message = null;
			try
			{
				while (true)
				{
					try {
						if (!session.Established) { return; }
						// 只有队列中有消息时才取出发送
						if (queue.Queue.Count > 0) {
							// 这里得到的 message 应该是 各种消息对象的父类对象
							message = queue.Dequeue();
							if (message == null) { continue; }
							// 这里实际发送的还是 message，发送时要得到其实际的对象类型。
							if (!SendToPeer(message)) {
								session.onSenderException(new SessionLostException());	// 网络断开异常(得到网络状态)
								Debug.Log(FormatHelper.Formatted("onSenderException:SendToPeer:{0}", new SessionLostException()));
								return;
							}
							// sequence advances only after a command's whole packet has gone out,
							// so the next command is encrypted with the next key.
							if (message.Type == HKMessage.Types.COMMAND){ // 命令被发送完成，对数据包序列加一
								sequence++;
							}
						}	
					} catch (SocketException ex) {
						if (ex.NativeErrorCode != 10035) { // 10035 错误是会出现的 具体看手册
							// 处理异常
							session.onSenderException(ex);	// SessionLostException
							Debug.Log(FormatHelper.Formatted("onSenderException:10035:{0}", ex));
							return;
						}
					} catch (System.Exception ex)  {
						// 处理异常
						session.onSenderException(ex);
						Debug.Log(FormatHelper.Formatted("onSenderException:3:{0}", ex));
						return;
					}finally {
						// Runs after every pass, including the continue and return paths, so each
						// dequeued command's bean is released once, whether it was sent or not.
						if(message != null && message.Type == HKMessage.Types.COMMAND)
						{	
							HKMessageBean messageBean = ((CommandMessage)message).MessageBean;
							if(messageBean != null)
							{
								messageBean.Release();
							}
						}
						message = null;
					}
				} // end while(true)
			}catch(Exception ex){
				UnityEngine.Debug.LogError (FormatHelper.Formatted ("ThreadRun error:{0}", ex));
			}
		}
	}
}
