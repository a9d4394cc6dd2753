// Stand-in for the Unity engine: the Java bridge; a desktop player has no Java, so calls do nothing and return nothing.
using System;

namespace UnityEngine
{
    public partial class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }
        internal AndroidJavaObject() { }
        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) { return default(T); }
        public T Get<T>(string fieldName) { return default(T); }
        public T GetStatic<T>(string fieldName) { return default(T); }
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public void Dispose() { }
    }

    public partial class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }

    public static partial class AndroidJNI
    {
        public static IntPtr FindClass(string name) { return IntPtr.Zero; }
        public static IntPtr NewByteArray(int size) { return IntPtr.Zero; }
        public static byte[] FromByteArray(IntPtr array) { return new byte[0]; }
        /// <summary>
        /// Always -1, and FromByteArray above always an empty array, where Unity gives the int the
        /// Java method returns and the bytes of the Java array.
        /// </summary>
        public static int CallIntMethod(IntPtr obj, IntPtr methodID, jvalue[] args) { return -1; }
        public static void DeleteLocalRef(IntPtr obj) { }
    }

    public static partial class AndroidJNIHelper
    {
        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature) { return IntPtr.Zero; }
    }

    public partial struct jvalue
    {
        public IntPtr l;
        public int i;
    }
}
