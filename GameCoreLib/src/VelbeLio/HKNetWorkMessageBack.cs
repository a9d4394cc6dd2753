/*
 * Parses the payload of one received command and runs its handler. OnReadStream wraps the bytes in
 * a BinaryReader held in a static field, then finds a handler for the command id and calls its
 * exec. It asks the hot-fix environment first when one exists, and otherwise uses the
 * HKMsgPressDefine table. The static Read* methods all consume from that shared reader, so a
 * handler must call them during exec, before the next OnReadStream replaces it. Multi-byte values
 * arrive big-endian and are byte-reversed for BitConverter.
 */
using System;
using System.IO;
using System.Text;
using System.Net.Sockets;

namespace VelbeLio
{
	public class HKNetWorkMessageBack
	{
		public string[] string_param;
		private static BinaryReader reader;
		int buffercount;
		int rdmsg;
		static int timecounter = 0;


        public HKNetWorkMessageBack()
		{
			
		}
		public void OnReadStream(byte[] stream, int nEnd, int function_id)
		{
			buffercount = nEnd;
			MemoryStream ms  = new MemoryStream(stream);
			reader = new BinaryReader(ms,System.Text.Encoding.UTF8);
			ProcNetMessage(function_id);
		}
		private void ProcNetMessage(int function_id)
		{   
            try
            {
                HKDebug.Log("==test==function_id = " + function_id, "g", "HKDEBUG");
                //1 通过热更新获取函数
                Type[] type = new Type[1];
                type[0] = typeof(int);
                Object[] obj = new Object[1];
                obj[0] = function_id;

                // A null from the hot-fix call, or no hot-fix environment at all, falls through to
                // the built-in table below.
                HKHixFixPressHandler hixFixValue = null;
                if (HKSingletonMonoBehaviour<HKHotFixManager>.GetInstance().env != null)
                {
                    hixFixValue = HKMsgPressDefine.getInstance().hotFixItem.ExecuteMethodWithParams("getMsgPress",type, obj) as HKHixFixPressHandler;
                } 

                if (hixFixValue == null)
                {
                    // The table is filled on first use, while it is still empty.
                    if (HKMsgPressDefine.cmmdMap.Count <= 0)
                        HKMsgPressDefine.getInstance().init();
                    hixFixValue = HKMsgPressDefine.getInstance().getMsgPress(function_id);
                }

               //2 执行这个函数
                if(hixFixValue !=null)
                    hixFixValue.exec();
                else
                    UnityEngine.Debug.LogError("--------- command is error!" + function_id);
            }
            catch (Exception e)
            {
                // Any failure in the lookup or in the handler is only logged, so the caller never
                // sees it. This includes reading past the end of the payload.
                UnityEngine.Debug.LogError("-------------CommandSys = " + function_id + " Read Error Start-------------");
                UnityEngine.Debug.LogError(e);
                UnityEngine.Debug.LogError(e.StackTrace);
                UnityEngine.Debug.LogError("-------------CommandSys = " + function_id + " Read Error End-------------");
            }
        }


        #region 取各种类型的型变量
       
        public static short ReadShort()
		{   
			short a=0;
			// Example: wire bytes 01 02 are swapped to 02 01, which BitConverter on a
			// little-endian host reads as 258 (0x0102).
			byte[] data =  reader.ReadBytes(2);
			byte[] databuffer = new byte[2];
			databuffer[0] = data[1];
			databuffer[1] = data[0];
			a =BitConverter.ToInt16(databuffer, 0);
            return a;
		}
		
		public static byte ReadByte()
		{
			return reader.ReadByte();
		}
		
		public static sbyte ReadSbyte()
		{
			return reader.ReadSByte();
		}

		public static string ReadString()
		{
			// A 2-byte big-endian length prefix gives the count of UTF-8 bytes that follow; for
			// example, 00 03 61 62 63 reads as "abc".
			int len = ReadShort();
			byte[] data = new byte[len];
			data = reader.ReadBytes(len);

			string buf = System.Text.Encoding.UTF8.GetString(data);//Encoding.UTF8
            return buf;
        }
		
		public static long ReadLong()
		{   
			long a=0;
			// All eight bytes are reversed, so the first byte on the wire becomes the most
			// significant.
			byte[] data =  reader.ReadBytes(8);
			byte[] databuffer = new byte[8];
			databuffer[0] = data[7];
			databuffer[1] = data[6];
			databuffer[2] = data[5];
			databuffer[3] = data[4];
			databuffer[4] = data[3];
			databuffer[5] = data[2];
			databuffer[6] = data[1];
			databuffer[7] = data[0];
			a =BitConverter.ToInt64(databuffer, 0);
			return a;
		}
		
		public static double ReadDouble()
		{   
			double a=0.0;
			// Uses the same reversal as ReadLong and reinterprets the 8 bytes as an IEEE 754
			// double.
			byte[] data =  reader.ReadBytes(8);
			byte[] databuffer = new byte[8];
			databuffer[0] = data[7];
			databuffer[1] = data[6];
			databuffer[2] = data[5];
			databuffer[3] = data[4];
			databuffer[4] = data[3];
			databuffer[5] = data[2];
			databuffer[6] = data[1];
			databuffer[7] = data[0];
			a =BitConverter.ToDouble(databuffer, 0);
            return a;
        }
		
		public static bool ReadBool()
		{
            return reader.ReadBoolean();
		}
		
		public static int ReadInt()
		{   
			int a=0;
			// Example: 00 00 01 00 reverses to 00 01 00 00 and reads as 256.
			byte[] data =  reader.ReadBytes(4);
			byte[] databuffer = new byte[4];
			databuffer[0] = data[3];
			databuffer[1] = data[2];
			databuffer[2] = data[1];
			databuffer[3] = data[0];
			a =BitConverter.ToInt32(databuffer, 0);
            return a;
        }
		
		public static float ReadFloat()
		{   
			float a=0.0f;
			byte[] data =  reader.ReadBytes(4);
			byte[] databuffer = new byte[4];
			databuffer[0] = data[3];
			databuffer[1] = data[2];
			databuffer[2] = data[1];
			databuffer[3] = data[0];
			a =BitConverter.ToSingle(databuffer, 0);
            return a;
		}
		#endregion
	}
}
