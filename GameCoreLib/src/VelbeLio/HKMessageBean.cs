/*
 * Holds one protocol message: a command id plus a parameter payload kept in an in-memory stream
 * that a UTF-8 BinaryWriter appends to. Parameters are added one at a time through the add
 * overloads, which write multi-byte numbers with their bytes reversed from BitConverter order and
 * strings as a 2-byte length followed by UTF-8 bytes. Serialize hands the whole payload to a
 * format, and Deserialize fills it from a format and records the size read. Clone, Release and
 * Dispose all go through the factory set by setObjectFactory, so it must be set before they are
 * called.
 */
using System;
using System.IO;
using System.Text;

namespace VelbeLio
{
    ///////////////////////////////////////////////////////////////////////////////////////////
    // Package Format
    ///////////////////////////////////////////////////////////////////////////////////////////
    //HK通信协议由指令编号(commandId),指令参数包大小(paramPackageSize),指令参数包(paramPackage)组成：
    //  指令参数包(paramPackage)是由若干个参数(param)组成(param1 param2 param3 ...)
    //  用C++结构描述如下：
    //      struct HKMessageBean
    //      {
    //          int commandId;				//指令编号（client和server协商的一组id，用于header中的Command字段，指出传输的功能指令）
    //          byte[] paramPackage;		//paramPackage数据包(可能包括0个或者多于1个param)
    //      };
    ///////////////////////////////////////////////////////////////////////////////////////////

    public class HKMessageBean : IDisposable, ICloneable, IPooledObject
    {
        //////////////////////////////////////////////
        //Object Factory
        //////////////////////////////////////////////
        protected HKMessageBeanFactory objectFactory;

        //////////////////////////////////////////////
        //HK通信协议消息体
        //
        //消息体由指令编号(commandId),指令参数包大小(paramPackageSize),指令参数包(paramPackage)组成：
        //  指令参数包(paramPackage)是由若干个参数(param)组成(param1 param2 param3 ...)
        //////////////////////////////////////////////
        public int commandId; //指令编号（client和server协商的一组id，用于header中的Command字段，指出传输的功能指令）
        private Stream _stream; //指令参数包数据流
        /// <summary>
        /// Every add call writes through this writer, so it must always wrap the current _stream.
        /// </summary>
        private BinaryWriter _buffer; //指令参数包数据包(可能包括0个或者多于1个param)
        /// <summary>
        /// Only Deserialize sets this; add calls do not change it, and Clear and removeData reset
        /// it to 0.
        /// </summary>
        private int _packageSize; //指令参数包大小（字节）;

        /////////////////////////////////////////////////
        //构造函数..
        /////////////////////////////////////////////////

        private HKMessageBean(int cmdId)
        {
            this.commandId = cmdId;
            // At construction _stream is always still null, so each new bean gets its own
            // MemoryStream.
            if (_stream == null)
            {
                _stream = new MemoryStream();
            }
            _buffer = new BinaryWriter(_stream, Encoding.UTF8);
        }

        public HKMessageBean()
            : this(0)
        {
        }

        public static HKMessageBean Instance(int cmdID)
        {
            // The bean comes from HKObjectFactory.Instance rather than from this bean's
            // objectFactory, and its command id is then set explicitly.
            var msg = HKObjectFactory.Instance.BorrowMessageBean(cmdID);
            msg.commandId = cmdID;
            return msg;
        }

        //////////////////////////////////////////////
        //克隆函数..方便过滤器使用此消息体缓冲过程测试
        //////////////////////////////////////////////
        public void setObjectFactory(HKMessageBeanFactory factory)
        {
            this.objectFactory = factory;
        }

        public virtual object Clone()
        {
            // The copy is borrowed with the same command id, so only the payload has to be carried
            // over by Copy; _packageSize is not copied.
            var newBean = this.objectFactory.BorrowMessageBean(getCommandID());
            newBean.Copy(this);
            return newBean;
        }

        public void Dispose()
        {
            // Disposing does not free the stream; it hands the bean back to its factory's pool.
            this.Release();
        }


        /////////////////////////////////////////////////////////////////////////////
        // 将当前对象初始化到为原始状态
        /////////////////////////////////////////////////////////////////////////////

        public virtual void Clear()
        {
            this.commandId = 0;
            this._packageSize = 0;
            // Emptying the stream also moves its position back to 0, so the next add starts a new
            // payload.
            this._stream.SetLength(0);
        }


        /////////////////////////////////////////////////////////////////////////////
        // 清除对象中的指令包数据, 初始化到为原始状态.。
        /////////////////////////////////////////////////////////////////////////////

        public virtual void removeData()
        {
            this.commandId = 0;
            this._packageSize = 0;

            // Unlike Clear, this only rewinds the position and keeps the length, so bytes beyond
            // what the next writes cover remain part of the stream that getbuff returns.
            if (this._stream != null)
            {
                //将读写光标移动到指定位置
                this._stream.Seek(0, SeekOrigin.Begin);
            }
        }

        public virtual int getCommandID()
        {
            return this.commandId;
        }

        public virtual void Release()
        {
            this.objectFactory.ReturnMessageBean(this);
        }


        /////////////////////////////////////////////////////////////////////////////
        // 复制 另一个消息体
        /////////////////////////////////////////////////////////////////////////////

        public virtual void Copy(HKMessageBean another)
        {
            // The source's live stream is read from position 0 to its length and appended at this
            // bean's current write position; the source stream is left positioned at its end.
            var buf = another.getbuff();

            var _len = (int) buf.Length;
            var buff = new byte[_len];

            buf.Seek(0, SeekOrigin.Begin);
            buf.Read(buff, 0, _len);

            _buffer.Write(buff);
        }


        /////////////////////////////////////////////////////////////////////////////
        //序列化指令包
        /////////////////////////////////////////////////////////////////////////////

        public void Serialize(HKMessageBeanFormat format)
        {
            // Writing the whole stream from 0 to Length means payloads built by add calls go out
            // in full; afterwards the position sits at the end, so later add calls still append.
            Stream buf = getbuff();

            var _len = (int) buf.Length;
            var buff = new byte[_len];

            buf.Seek(0, SeekOrigin.Begin);
            buf.Read(buff, 0, _len);

            format.WritePackage(buff);
        }

        /// <summary>
        /// 获取指令参数包大小
        /// </summary>
        /// <returns></returns>
        public int getPackagesize()
        {
            return _packageSize;
        }

        /////////////////////////////////////////////////////////////////////////////
        //反序列化消息包
        /////////////////////////////////////////////////////////////////////////////

        public HKMessageBean Deserialize(HKMessageBeanFormat format, int streamSize)
        {
            if (streamSize > 0)
            {
                // Exactly streamSize bytes are read from the format and appended after whatever
                // the stream already holds.
                var param = format.ReadPackage(streamSize);
                this._buffer.Write(param);
            }
            else //此协议不含有参数
            {
                // With no parameters, a new empty stream replaces the old one, so any earlier
                // payload is dropped.
                var ns = new MemoryStream();
                // The stream and writer are both swapped, so later add calls go to the new
                // MemoryStream, which getbuff returns.
                this._stream = ns;
                this._buffer = new BinaryWriter(ns, Encoding.UTF8);
            }

            this._packageSize = streamSize;
            return this;
        }

        /////////////////////////////////////////////////////////////////////////////
        // AddObject
        /////////////////////////////////////////////////////////////////////////////

        public void AddObject(object _o)
        {
            // A null argument throws here, since GetType is called on it.
            var ty = _o.GetType();
            var cc = Type.GetTypeCode(ty);
            switch (cc)
            {
                case TypeCode.Byte:
                    this.add(Convert.ToByte(_o));
                    break;
                case TypeCode.SByte:
                    this.add(Convert.ToSByte(_o));
                    break;
                case TypeCode.UInt16:
                // Unsigned values keep their bit pattern through the cast: a ushort 65535 becomes
                // short -1 and is still written as FF FF.
                case TypeCode.Int16:
                    // Signed values are written as they are; unsigned values are converted
                    // through the unsigned type.
                    this.add(_o is short ? (short) _o : (short) Convert.ToUInt16(_o));
                    break;
                case TypeCode.UInt32:
                case TypeCode.Int32:
                    this.add(_o is int ? (int) _o : (int) Convert.ToUInt32(_o));
                    break;
                case TypeCode.UInt64:
                case TypeCode.Int64:
                    this.add(_o is long ? (long) _o : (long) Convert.ToUInt64(_o));
                    break;
                case TypeCode.Single:
                // Doubles are narrowed to float, so every floating value goes out as 4 bytes and
                // may lose precision.
                case TypeCode.Double:
                    this.add((float) Convert.ToDouble(_o));
                    break;
                case TypeCode.String:
                    this.add(_o.ToString());
                    break;
                default:
                    // Any other type, such as Boolean or Decimal, writes nothing and only
                    // logs, so the payload silently lacks that field.
                    HKDebug.Error("严重：协议中未定义的数据类型被转换", "HKDEBUG");
                    break;
            }
        }


        /////////////////////////////////////////////////////////////////////////////
        //以下AddX函数主要用于向数据包添加一定的类型数据
        /////////////////////////////////////////////////////////////////////////////

        public void AddStr(string _field)
        {
            this.add(_field);
        }

        public void AddInt(int _field)
        {
            this.add(_field);
        }

        public void AddFloat(float _value)
        {
            this.add(_value);
        }


        public void AddShort(short _value)
        {
            this.add(_value);
        }


        public void AddByte(byte _value) //char
        {
            this.add(_value);
        }


        public void AddSByte(sbyte _value)
        {
            this.add(_value);
        }


        public void AddLong(long _value)
        {
            this.add(_value);
        }

        //Byte数组特殊处理
        public void add(string field)
        {
            // The string is trimmed before encoding, so leading and trailing whitespace never
            // reaches the payload; a null string throws here.
            field = field.Trim();

            var buff = Encoding.UTF8.GetBytes(field);
            // The byte count, not the character count, is the prefix: "ab" writes 00 02 61 62, and
            // a two-byte UTF-8 character counts 2.
            var ls = (short) buff.Length;
            this.add(ls);
            _buffer.Write(buff);
        }

        public void add(float num)
        {
            // BitConverter returns bytes in host order; writing them from index 3 down to 0
            // reverses them, which gives big-endian output on a little-endian host.
            var buff = BitConverter.GetBytes(num);

            _buffer.Write(buff[3]);
            _buffer.Write(buff[2]);
            _buffer.Write(buff[1]);
            _buffer.Write(buff[0]);
        }

        public void add(short field)
        {
            var buff = BitConverter.GetBytes(field);

            _buffer.Write(buff[1]);
            _buffer.Write(buff[0]);
        }

        public void add(byte field)
        {
            // Single bytes need no reordering, so byte and sbyte go straight to the writer.
            _buffer.Write(field);
        }

        public void add(sbyte field)
        {
            _buffer.Write(field);
        }

        public void add(int field)
        {
            // Same reversal as float: on a little-endian host 1 gives 01 00 00 00 from
            // BitConverter and is written as 00 00 00 01.
            var buff = BitConverter.GetBytes(field);

            _buffer.Write(buff[3]);
            _buffer.Write(buff[2]);
            _buffer.Write(buff[1]);
            _buffer.Write(buff[0]);
        }

        public void add(long field)
        {
            var buff = BitConverter.GetBytes(field);

            // All 8 bytes are reversed, so on a little-endian host the most significant byte goes
            // first.
            _buffer.Write(buff[7]);
            _buffer.Write(buff[6]);
            _buffer.Write(buff[5]);
            _buffer.Write(buff[4]);
            _buffer.Write(buff[3]);
            _buffer.Write(buff[2]);
            _buffer.Write(buff[1]);
            _buffer.Write(buff[0]);
        }


        private void CompLen()
        {
        }


        /////////////////////////////////////////////////////////////////////////////
        // 获取 buff
        /////////////////////////////////////////////////////////////////////////////


        public Stream getbuff()
        {
            this.CompLen();
            // The live stream is returned, not a copy, so reading it moves the position that later
            // add calls write at.
            return this._stream;
        }
    }
}
