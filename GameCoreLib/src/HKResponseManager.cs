/*
 * Copies an incoming message's stream into a byte array and passes it, with the package size and
 * command id, to one shared HKNetWorkMessageBack, which parses it and runs the handler.
 */
using System.IO;
using UnityEngine;
using VelbeLio;

public class HKResponseManager
{   
	private static HKResponseManager instance = null;
	public HKNetWorkMessageBack m_func_manager;

    public HKResponseManager()
	{
		m_func_manager = new HKNetWorkMessageBack();
	}

	public static HKResponseManager GetInstance()
	{
		if (instance == null)
		{
			instance = new HKResponseManager();
		}
		return instance;
	}
    //接受消息并分发给消息处理
    public void ReceiveMessage(HKMessageBean message)
    {
		Stream tempStream =message.getbuff() ;  
		int size = (int)tempStream.Length;  
		byte[] buffer = new byte[size];   

		//Seek把一个流的当前位置设置为2个位置之一：初试位置和结束位置  
		tempStream.Seek(0, SeekOrigin.Begin);   
		// Rewinding first means the whole stream is copied even if it was left at its end.
		tempStream.Read(buffer, 0, size);  
		m_func_manager.OnReadStream(buffer,message.getPackagesize(), message.getCommandID() );
    }
}
