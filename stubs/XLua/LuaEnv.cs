// Stand-in for the xLua runtime: LuaEnv, one Lua state (native Lua 5.4 through KeraLua) with its
// object translator, the lock the generated bridge takes, DoString, custom loaders for require, and
// for Lua the CS table of C# types and xlua.hotfix.
using System;
using System.Collections.Generic;
using System.Text;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class LuaEnv
    {
        /// <summary>
        /// Gives the bytes of the Lua module named filepath, or null when this loader has no such
        /// module. It may change filepath to the name the chunk is reported under.
        /// </summary>
        public delegate byte[] CustomLoader(ref string filepath);

        public IntPtr rawL;
        public ObjectTranslator translator;
        public readonly object luaEnvLock = new object();
        internal int errorFuncRef;

        readonly KLua lua;
        readonly List<CustomLoader> customLoaders = new List<CustomLoader>();

        // The searcher that package.searchers calls; it finds its LuaEnv by the main state. The
        // delegate is static so it outlives every state; the map holds no LuaEnv alive.
        static readonly LuaFunction customLoaderSearcher = SearchCustomLoaders;
        static readonly Dictionary<IntPtr, WeakReference<LuaEnv>> envs = new Dictionary<IntPtr, WeakReference<LuaEnv>>();

        public LuaEnv()
        {
            lua = new KLua(true);
            lua.Encoding = Encoding.UTF8;
            rawL = lua.Handle;
            lock (envs)
            {
                envs[rawL] = new WeakReference<LuaEnv>(this);
            }
            translator = new ObjectTranslator(this, rawL);

            // Errors raised in calls from C# come back with a stack traceback.
            lua.GetGlobal("debug");
            lua.GetField(-1, "traceback");
            errorFuncRef = lua.Ref(LuaRegistry.Index);
            lua.Pop(1);

            // The custom loaders are asked right after package.preload, before the file searchers.
            lua.GetGlobal("package");
            lua.GetField(-1, "searchers");
            int count = (int)lua.RawLen(-1);
            for (int i = count; i >= 2; i--)
            {
                lua.RawGetInteger(-1, i);
                lua.RawSetInteger(-2, i + 1);
            }
            lua.PushCFunction(customLoaderSearcher);
            lua.RawSetInteger(-2, 2);
            lua.Pop(2);

            // What the runtime gives a patch: CS.<Namespace>.<Class> and xlua.hotfix.
            lua.LoadString(InitXlua, "=init_xlua");
            lua.PushCFunction(StaticLuaCallbacks.ImportTypeFunction);
            lua.PushCFunction(StaticLuaCallbacks.HotfixFunction);
            lua.Call(2, 0);
        }

        // CS is a namespace table: a name is looked up as a type when first read, else it is a
        // nested namespace; either is kept in the table. xlua.hotfix raises what its C side reports.
        const string InitXlua = @"
local import_type, hotfix = ...
local function namespace(prefix)
    return setmetatable({}, {__index = function(t, name)
        local fullname = prefix and prefix .. '.' .. name or name
        local value = import_type(fullname) or namespace(fullname)
        rawset(t, name, value)
        return value
    end})
end
CS = namespace(nil)
xlua = {}
function xlua.hotfix(cs, method, func)
    local message = hotfix(cs, method, func)
    if message then error(message, 2) end
end
";

        // The LuaEnv whose main state the given state (or thread) belongs to, or null once collected.
        internal static LuaEnv FromState(KLua s)
        {
            LuaEnv env = null;
            lock (envs)
            {
                WeakReference<LuaEnv> entry;
                if (envs.TryGetValue(s.MainThread.Handle, out entry))
                {
                    entry.TryGetTarget(out env);
                }
            }
            return env;
        }

        public void AddLoader(CustomLoader loader)
        {
            customLoaders.Add(loader);
        }

        /// <summary>
        /// Runs chunk and returns what it returns; a Lua error is thrown with its traceback.
        /// </summary>
        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            lock (luaEnvLock)
            {
                int oldTop = lua.GetTop();
                lua.RawGetInteger(LuaRegistry.Index, errorFuncRef);
                int errFunc = lua.GetTop();
                if (lua.LoadString(chunk, chunkName) != LuaStatus.OK
                    || lua.PCall(0, -1 /* LUA_MULTRET */, errFunc) != LuaStatus.OK)
                {
                    string message = lua.ToString(-1, false) ?? "error object is not a string";
                    lua.SetTop(oldTop);
                    throw new Exception("lua error: " + message);
                }
                int top = lua.GetTop();
                object[] results = new object[top - errFunc];
                for (int i = 0; i < results.Length; i++)
                {
                    results[i] = translator.GetObject(rawL, errFunc + 1 + i, typeof(object));
                }
                lua.SetTop(oldTop);
                return results;
            }
        }

        // package.searchers entry: gives the loaded chunk of the first custom loader that has the
        // module (and its name), or the lines require adds to its "module not found" error. A
        // loader that throws counts as not having it (its message is kept), so no C# exception
        // crosses the Lua frames.
        static int SearchCustomLoaders(IntPtr L)
        {
            KLua s = KLua.FromIntPtr(L);
            LuaEnv env = FromState(s);
            string moduleName = s.ToString(1, false);
            StringBuilder notFound = new StringBuilder();
            if (env != null && moduleName != null)
            {
                foreach (CustomLoader loader in env.customLoaders)
                {
                    string filepath = moduleName;
                    byte[] bytes;
                    try
                    {
                        bytes = loader(ref filepath);
                    }
                    catch (Exception e)
                    {
                        notFound.Append("custom loader failed for '" + moduleName + "': " + e.Message + "\n\t");
                        continue;
                    }
                    if (bytes == null)
                    {
                        continue;
                    }
                    if (s.LoadBuffer(bytes, "@" + filepath) != LuaStatus.OK)
                    {
                        // require gets a loader that raises the load error, as it does for a
                        // broken module file, but from Lua code rather than through this C# frame.
                        string message = s.ToString(-1, false);
                        s.Pop(1);
                        s.LoadString("local _, message = ...; error(message, 0)", "=customloader");
                        s.PushString("error loading module '" + moduleName + "' from custom loader:\n\t" + message);
                        return 2;
                    }
                    s.PushString(filepath);
                    return 2;
                }
            }
            notFound.Append("no module '" + moduleName + "' in custom loaders");
            s.PushString(notFound.ToString());
            return 1;
        }
    }
}
