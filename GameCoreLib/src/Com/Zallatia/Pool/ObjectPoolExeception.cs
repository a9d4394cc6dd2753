/*
 * Exception type for object pool failures, carrying only a message.
 */
using System;

namespace Com.Zallatia.Pool
{
	/// <summary>
	/// 对象池抛出异常
	/// </summary>
	public class ObjectPoolExeception : Exception
	{
		public ObjectPoolExeception (string msg) : base (msg)
		{
		}
	}
}
