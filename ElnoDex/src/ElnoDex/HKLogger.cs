/*
 * Formats messages tagged with the caller's type name and writes them to Unity's console:
 * LogLevels.Error goes to Debug.LogError and every other level goes to Debug.Log. The Debug,
 * Error, Info and Warr extension methods all pass through Log, which applies the DEBUG_ENV filter.
 * The overloads that take an HKStringListCacche call Release on it and log the returned string.
 */
using UnityEngine;
using System.Text;

namespace ElnoDex
{
    /// <summary>
    /// 游戏日志工具
    /// </summary>
    public static class HKLogger
    {
        /// <summary>
        /// 调试环境
        /// </summary>
        public static DebugEnv DEBUG_ENV = DebugEnv.Make;

        /// <summary>
        /// Log模式的日志调试 
        /// </summary>
        public static void Log(this object _object, LogLevels _level, string _message)
        {
            if (_message == null) return;
            // Under DebugEnv.Make, any level whose enum value is greater than Info is dropped, so
            // the declaration order of LogLevels decides which levels are cut.
            if (DEBUG_ENV == DebugEnv.Make && _level > LogLevels.Info) return;
            var className = _object.GetType().Name;
            var outputStr = new StringBuilder();
            // The prefix uses only the runtime type's short name, so a caller of type Player
            // logging "hello" produces "[Player] => hello".
            outputStr.Append("[" + className + "] => ");
            outputStr.Append(_message);
            if (_level == LogLevels.Error)
            {
                UnityEngine.Debug.LogError(outputStr.ToString());
            }
            else
            {
                UnityEngine.Debug.Log(outputStr.ToString());
            }
        }

        /// <summary>
        /// Debug级日志
        /// </summary>
        /// <param name="_message">输出消息</param>
        /// <param name="_params">消息参数</param>
        public static void Debug(this object _object, string _message, params object[] _params)
        {
            // The message becomes the first cache entry, and each parameter is then added after it
            // in call order.
            HKStringListCacche cacher = HKStringCacheFactory.Get().Add(_message);
            if (_params.Length > 0)
            {
                for (int i = 0; i < _params.Length; i++)
                {
                    cacher.Add(_params[i]);
                }
            }
            // Release gives back the built string, which is then filtered and printed by Log.
            _object.Log(LogLevels.Debug, cacher.Release());
        }

        /// <summary>
        /// 错误日志
        /// </summary>
        /// <param name="_errorMessage">错误内容</param>
        public static void Error(this object _object, HKStringListCacche _errorMessage)
        {
            if (_errorMessage == null) return;
            _object.Log(LogLevels.Error, _errorMessage.Release());
        }

        /// <summary>
        /// There is no null check here because Log's first check discards a null message.
        /// </summary>
        public static void Error(this object _object, string _errorMessage)
        {
            _object.Log(LogLevels.Error, _errorMessage);
        }

        /// <summary>
        /// Info模式的日志
        /// </summary>
        /// <param name="_message">展示的提示信息</param>
        public static void Info(this object _object, HKStringListCacche _message)
        {
            if (_message == null) return;
            _object.Log(LogLevels.Info, _message.Release());
        }

        public static void Info(this object _object, string _message)
        {
            if (_message == null) return;
            _object.Log(LogLevels.Info, _message);
        }

        /// <summary>
        /// 警告信息
        /// </summary>
        public static void Warr(this object _object, HKStringListCacche _message)
        {
            if (_message == null) return;
            _object.Log(LogLevels.Warning, _message.Release());
        }

        /// <summary>
        /// Like the string Error overload, this relies on Log to discard a null message.
        /// </summary>
        public static void Warr(this object _object, string _message)
        {
            _object.Log(LogLevels.Warning, _message);
        }

    }

}
