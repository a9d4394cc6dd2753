/*
 * Static logger that filters messages by level and prefixes each one with the file and line of the
 * code that called it. Each Trace/Debug/Info/Warn/Error/Fatal overload funnels into Log. Log
 * checks the static level, builds a "[LEVEL] file:line message" line and hands it to
 * PrintToAppenders. The static constructor finds UnityEngine's Debug type by reflection, so
 * UnityLog can route by level to Log, LogWarning or LogError. AddAppender collects StreamWriters,
 * and ToHexString renders byte arrays as rows of 16 hex bytes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;

namespace VelbeLio {

    public class HKLogger {

        /// <summary>
        /// 日志级别
        /// </summary>
        public static LogLevel level = LogLevel.TRACE;

        //反射Unity3D的API，找到Debug类，输出日志
        private static Type unityDebug = null;

        //日志输出对象
        private static System.Collections.Generic.IList<StreamWriter> appenders = new List<StreamWriter>();

        /// <summary>
        /// Takes the first type named Debug in the UnityEngine assembly and returns at once.
        /// </summary>
        static HKLogger() {

            //假如当前环境是Unity3D的话，那么我们就要获取到Unity的Debug方法
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
                // Only assemblies already loaded when the class is first used are scanned; an
                // assembly loaded later is never checked.
                if (a.GetName().Name.Equals("UnityEngine")) {
                    foreach (Type t in a.GetTypes()) {
                        if (t.Name.Equals("Debug")) {
                            unityDebug = t;
                            return;
                        }
                    }
                }
            }

            //初始化myApp日志输出对象
            appenders = new List<StreamWriter>();
        }


        /// <summary>
        /// Writes into appenders, which exists whether or not the constructor found Unity's Debug
        /// type.
        /// </summary>
        public static void AddAppender(Stream stream) {
            // The writer is kept in the list for the logger's lifetime; because StreamWriter's
            // AutoFlush is off by default, text stays buffered until the writer is flushed.
            StreamWriter writer = new StreamWriter(stream);
            appenders.Add(writer);
        }

        //将日志输出到Unity3D的调试面板
        private static void UnityLog(LogLevel l, object obj) {
            // Routing follows enum order: any level below WARN goes to Debug.Log, WARN goes to
            // LogWarning, and every higher level goes to LogError.
            if ((int)l < (int)LogLevel.WARN) {
                // This is a static method call through reflection, so the target is null and obj
                // is passed as the only argument.
                unityDebug.InvokeMember("Log", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Static, null, null, new object[] { obj });

            } else if (l == LogLevel.WARN) {
                unityDebug.InvokeMember("LogWarning", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Static, null, null, new object[] { obj });

            } else {
                unityDebug.InvokeMember("LogError", BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Static, null, null, new object[] { obj });

            }

        }


        private static void PrintToAppenders(LogLevel lvl, String msg) {
        }

        private static void Log(LogLevel lvl, string format, params object[] args) {
            if (lvl >= HKLogger.level) {

                StackTrace st = new StackTrace(true);
                // Frame 0 is Log and frame 1 is the public wrapper that called it, so frame 2 is
                // the code that called the wrapper, and its file and line go into the header.
                StackFrame sf = st.GetFrame(2);

                StringWriter sw = new StringWriter();
                // Without debug symbols the file name is empty and the line is 0; with them, a
                // header reads like "[WARN] Foo.cs:42 ".
                sw.Write("[{0}] {1}:{2} ", lvl.ToString(), sf.GetFileName(), sf.GetFileLineNumber());

                // The single-string overloads pass null args, so their text is written as-is and
                // any braces in it are not read as format placeholders.
                if (args != null) {
                    sw.WriteLine(format, args);
                } else {
                    sw.WriteLine(format);
                }

                

                PrintToAppenders(lvl, sw.ToString());




            }
        }

        public static void Trace(string format, params object[] args) {
            Log(LogLevel.TRACE, format, args);
        }
        public static void Trace(string msg) {
            Log(LogLevel.TRACE, msg, null);
        }

        public static void Debug(string format, params object[] args) {
            Log(LogLevel.DEBUG, format, args);
        }

        public static void Debug(string msg) {
            Log(LogLevel.DEBUG, msg, null);
        }

        public static void Info(string format, params object[] args) {
            Log(LogLevel.INFO, format, args);
        }

        public static void Info(string msg) {
            Log(LogLevel.INFO, msg, null);
        }

        public static void Warn(string format, params object[] args) {
            Log(LogLevel.WARN, format, args);
        }

        public static void Warn(string msg) {
            Log(LogLevel.WARN, msg, null);
        }

        public static void Error(string format, params object[] args) {
            Log(LogLevel.ERROR, format, args);
        }

        public static void Error(string msg) {
            Log(LogLevel.ERROR, msg, null);
        }

        public static void Fatal(string format, params object[] args) {
            Log(LogLevel.FATAL, format, args);
        }

        public static void Fatal(string msg) {
            Log(LogLevel.FATAL, msg, null);
        }



        /// <summary>
        /// 将字节数组格式化成字节和字符混排的字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string ToHexString(byte[] bytes) {
            StringWriter sw = new StringWriter();
            // For example, 20 bytes give one full row and a remainder of 4, printed as rows headed
            // [000:015] and [016:019]. An empty array yields an empty string.
            int fullLine = bytes.Length / 16;
            int remains = bytes.Length % 16;

            int i = 0;
            for (i = 0; i < fullLine; i++) {
                PrintHexLine(sw, bytes, 16 * i, 16);
            }
            if (remains > 0) {
                PrintHexLine(sw, bytes, 16 * i, remains);
            }

            return sw.ToString();
        }

        private static void PrintHexLine(StringWriter writer, byte[] bytes, int start, int cnt) {
            // Offsets are zero-padded to three digits, and the end offset is inclusive.
            writer.Write("[{0:D3}:{1:D3}] ", start, (start + cnt - 1));
            for (int i = 0; i < cnt; i++) {
                writer.Write("{0:X2} ", bytes[start + i]);
                // An extra space after the eighth byte splits each row into two groups of eight.
                if (i == 7) {
                    writer.Write(" ");
                }
            }
            writer.WriteLine();
        }
    }
}
