/*
 * A thread-safe FIFO queue whose Dequeue can wait on a manual-reset event. Enqueue sets the event.
 * A blocking Dequeue waits on it and resets it once the queue is empty. Close sets it without
 * adding anything.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;

namespace VelbeLio
{
	public class BlockingQueue<ITEM>
	{
		public Queue<ITEM> Queue = new Queue<ITEM>();
		private bool IsBlocking = true;
		private EventWaitHandle FWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
		public EventWaitHandle WaitHandle
		{
			get
			{
				return FWaitHandle;
			}
		}

		private object LockObject = new object();
		
		public BlockingQueue()
		{
		}

		public BlockingQueue(bool blocking)
		{
			IsBlocking = blocking;
		}
		
		/// <summary>
		/// Wakes any Dequeue that is waiting; with the queue empty, that call returns
		/// default(ITEM), such as null for reference types.
		/// </summary>
		public void Close()
		{
			FWaitHandle.Set();
		}
		
		public void Enqueue(ITEM item)
		{
			// 把 LockObject 锁住，后执行的线程将处于 阻塞（等待）状态 
			// 这样处理保证了线程同步操作，虽然方法还是被多个线程调用，但这个方法内部的代码不会被多个线程交叉运行，始终保持只有一个在运行。
			lock (LockObject)
			{
				Queue.Enqueue(item);
			}
			// 发送一个 wait Handle.set 信号
			FWaitHandle.Set();
		}
		
		public ITEM Dequeue()
		{
			// 因 IsBlocking 在它的构造函数中初始化为 true ，所以，如果不使用带参数的构造函数，此 Blocking 值一直是 true
			// 因此会执行 WaitHandle.WaitOne();
			if (IsBlocking)
			{
				// 调用 WaitOne 方法暂时挂起当前线程直到 WaitHandle 收到 signal 信号。
				// 也就是当 执行 Enqueue 方法时 调用了 FWaitHandle.Set(); 就会发出 signal（信号）
				// 那么就不会阻塞了。
				FWaitHandle.WaitOne();
			}
			// In non-blocking mode, or after Close, an empty queue yields this default instead of
			// waiting.
			ITEM result = default(ITEM);
			lock (LockObject)
			{
				// 只有 Queue 里有对象时，才取出。
				if (Queue.Count > 0)
				{
					result = Queue.Dequeue();
				}
				// 如果是 阻塞的
				if (IsBlocking && Queue.Count < 1)
				{
					// 队列已空，重置为无信号，之后的 Dequeue 将阻塞直到 Enqueue 调用 Set()
					FWaitHandle.Reset();
				}
			}
			return result;
		}
		
		public void Clear()
		{
			// Takes the same lock as Enqueue and Dequeue; the event is left as it is.
			lock (LockObject) Clear(Queue);
		}
		
		public int getSize()
		{
			return Queue.Count;
		}

		static private void Clear(Queue<ITEM> queue)
		{
			queue.Clear();
		}
	}
}
