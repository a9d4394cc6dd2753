/*
 * Owns one object pool and two binary bean formats, each built with this factory, and routes
 * message beans through them. Clients borrow beans from the pool and return them, while
 * CreateMessageBean builds a new bean tied to this factory so that its Clone and Release come back
 * here. Serialization and deserialization each reuse one format instance, rebinding its Stream
 * before every call.
 */
using System;
using System.IO;
using VelbeLio;

public abstract class HKMessageBeanFactory
{
    private readonly HKObjectPool objectPool;
    private readonly XXBinaryMessageBeanFormat recvFormat;
    private readonly XXBinaryMessageBeanFormat sendFormat;

    public HKMessageBeanFactory()
    {
        this.objectPool = new HKObjectPool(this);
        this.recvFormat = new XXBinaryMessageBeanFormat(this);
        this.sendFormat = new XXBinaryMessageBeanFormat(this);
    }

    public HKObjectPool ObjectPool
    {
        get { return this.objectPool; }
    }

    /// <summary>
    /// for client
    /// </summary>
    public HKMessageBean BorrowMessageBean(int cmdID)
    {
        // The pool's result is cast, so whatever the pool hands out for cmdID must be an
        // HKMessageBean or the cast throws.
        return (HKMessageBean) this.objectPool.Borrow(cmdID);
    }

    public void ReturnMessageBean(HKMessageBean mbean)
    {
        // A null bean is ignored, so callers may return a bean they never obtained.
        if (mbean == null)
        {
            return;
        }
        this.objectPool.Return(mbean);
    }

    public void SerializeMessageBean(Stream stream, HKMessageBean mbean)
    {
        // The same format object serves every send, so the target stream has to be set right
        // before each write.
        this.sendFormat.Stream = stream;
        this.sendFormat.Write(null, mbean);
    }

    public HKMessageBean DeserializeMessageBean(Stream stream, int cmdId, int streamSize)
    {
        var recvType = typeof (HKMessageBean);
        var resultbean = DeserializeMessageBean(stream, recvType, cmdId, streamSize);
        if (resultbean != null)
        {
            // The caller's cmdId is stamped onto the bean after the read; a null result is passed
            // back as it is.
            resultbean.commandId = cmdId;
        }

        return resultbean;
    }

    public HKMessageBean DeserializeMessageBean(Stream stream, Type beanType, int cmdId, int streamSize)
    {
        this.recvFormat.Stream = stream;
        var obj = (HKMessageBean) this.recvFormat.Read(null, beanType, cmdId, streamSize);
        return obj;
    }


    /// <summary>
    /// For Server
    /// </summary>
    public HKMessageBean CreateMessageBean(int _commandID)
    {
        var result = new HKMessageBean();
        // Tying the bean to this factory lets its Clone borrow from this pool and its Release
        // return to it.
        result.commandId = _commandID;
        if (result != null)
        {
            result.setObjectFactory(this);
        }
        return result;
    }
}
