/*
 * Wraps a Lua function as typed C# calls: each method runs the Lua function held by this bridge
 * with its C# arguments and turns the result back into a C# value. Every method follows the same
 * steps on the shared Lua state. It takes the environment lock, pushes the error handler and the
 * target function, and pushes the arguments left to right. It then calls through PCall with a
 * fixed argument and result count, reads results by their offset from the error-handler slot, and
 * cuts the stack back to its earlier height. The methods differ only in how each parameter is
 * pushed (integer, number, boolean, int64, enum or any object through the translator) and how the
 * result is read.
 */
using System;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        
        /// <summary>
        /// Calls the bound Lua function with no arguments and converts its single result to
        /// HKGuanQiaSetting through the translator.
        /// </summary>
        public HKGuanQiaSetting __Gen_Delegate_Imp1401()
        {
            // luaEnvLock is the lock of the whole Lua environment. A single Lua state cannot be
            // driven by two threads at once, so every push, call and pop below must happen while
            // it is held.
            object lock_obj = luaEnv.luaEnvLock;
            // Enter sits outside the try so that, if taking the lock failed, the finally block
            // would not call Exit on a lock this thread never acquired.
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                // rawL is read after the lock is taken, so the pointer used for all stack work
                // belongs to the same locked section.
                IntPtr L = luaEnv.rawL;
                // The indices used later show the layout: with the stack at height n, the error
                // handler lands at errFunc = n + 1 and the target function at n + 2. Arguments
                // follow from n + 3 on, and after the call the first result replaces the function
                // slot at errFunc + 1.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // Zero arguments and one result. Because the result count is fixed, Lua adjusts
                // the returned values to exactly one, so errFunc + 1 holds a value even if the Lua
                // function returned nothing (it is nil then).
                PCall(L, 0, 1, errFunc);
                // The result must be converted before lua_settop runs, because settop removes the
                // slot it lives in.
                HKGuanQiaSetting __gen_ret = (HKGuanQiaSetting)translator.GetObject(L, errFunc + 1, typeof(HKGuanQiaSetting));
                // Setting the top to errFunc - 1 drops the result and the error handler. The stack
                // returns to height n, as it was before pcall_prepare, so repeated calls do not
                // grow the stack.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                // Exit runs on every exit path, including exceptions from PCall or from the
                // conversions, so the lock is never left held.
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes one int to the Lua function and converts the single result to MonsterQunConfig.
        /// </summary>
        public MonsterQunConfig __Gen_Delegate_Imp1402(int p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // The int is pushed as a Lua integer and becomes the first Lua argument, at
                // errFunc + 2.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                // The argument count 1 must equal the number of values pushed after pcall_prepare.
                // Lua finds the function by counting back that many slots from the top, so a wrong
                // count would call the wrong slot.
                PCall(L, 1, 1, errFunc);
                MonsterQunConfig __gen_ret = (MonsterQunConfig)translator.GetObject(L, errFunc + 1, typeof(MonsterQunConfig));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes two ints in parameter order and converts the single result to MonsterConfig.
        /// </summary>
        public MonsterConfig __Gen_Delegate_Imp1403(int p0, int p1)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // p0 is pushed before p1, so on the Lua side p0 is the first argument and p1 the
                // second. Swapping these lines would swap them in Lua.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                // Two pushed values, two declared arguments. With the stack at height n, the args
                // sit at n + 3 and n + 4, and the single result ends up at n + 2 = errFunc + 1.
                PCall(L, 2, 1, errFunc);
                MonsterConfig __gen_ret = (MonsterConfig)translator.GetObject(L, errFunc + 1, typeof(MonsterConfig));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Same int-in, object-out shape as Imp1402, with the result converted to TrapConfig.
        /// </summary>
        public TrapConfig __Gen_Delegate_Imp1404(int p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, errFunc);
                TrapConfig __gen_ret = (TrapConfig)translator.GetObject(L, errFunc + 1, typeof(TrapConfig));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Same int-in, object-out shape, with the result converted to SceneItemConfig.
        /// </summary>
        public SceneItemConfig __Gen_Delegate_Imp1405(int p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, errFunc);
                SceneItemConfig __gen_ret = (SceneItemConfig)translator.GetObject(L, errFunc + 1, typeof(SceneItemConfig));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Takes an enum value and converts the single result to HKGQBranchTaskTriggerBase.
        /// </summary>
        public HKGQBranchTaskTriggerBase __Gen_Delegate_Imp1406(HKGQBranchTaskTriggerBase.GQBranchTaskType p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // The enum goes through translator.Push rather than xlua_pushinteger, so the Lua
                // side receives whatever form the translator uses for this enum type instead of a
                // bare number.
                translator.Push(L, p0);
                PCall(L, 1, 1, errFunc);
                HKGQBranchTaskTriggerBase __gen_ret = (HKGQBranchTaskTriggerBase)translator.GetObject(L, errFunc + 1, typeof(HKGQBranchTaskTriggerBase));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Mixes an enum and an arbitrary object as arguments and returns the result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp1407(HKGQBranchTaskTriggerBase.GQBranchTaskType p0, object p1)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                // PushAny picks the Lua form from the runtime type of p1, so any C# object,
                // including null, can be passed in this position.
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                // lua_tostring copies the result slot into a C# string; this read has to come
                // before settop pops the slot.
                string __gen_ret = XLua.LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Takes any object and reads the single result back as a GQBranchTaskType enum.
        /// </summary>
        public HKGQBranchTaskTriggerBase.GQBranchTaskType __Gen_Delegate_Imp1408(object p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // The enum result is read with translator.Get into an out variable rather than
                // GetObject plus a cast; the declaration and the call share one line.
                HKGQBranchTaskTriggerBase.GQBranchTaskType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes an object and a finish-type enum and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1409(object p0, HKGQBranchTaskTriggerBase.GQBranchTaskFinishType p1)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                // Zero results, so after the call nothing sits above the error handler. lua_settop
                // is still needed to pop the handler itself.
                PCall(L, 2, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Three arguments: an object, an enum and another object, in that order. The result is
        /// returned as a string.
        /// </summary>
        public string __Gen_Delegate_Imp1410(object p0, HKGQBranchTaskTriggerBase.GQBranchTaskType p1, object p2)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                // Three pushes match the argument count 3, and the one requested result is read at
                // errFunc + 1.
                PCall(L, 3, 1, errFunc);
                string __gen_ret = XLua.LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Four untyped objects in, one untyped object out.
        /// </summary>
        public object __Gen_Delegate_Imp1411(object p0, object p1, object p2, object p3)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                PCall(L, 4, 1, errFunc);
                // Requesting typeof(object) leaves the choice of C# type to the translator's
                // default mapping for whatever Lua value came back.
                object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes two objects, a bool and an HKHotfixMethodOrder enum, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1412(object p0, object p1, bool p2, HKHotfixMethodOrder p3)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The bool is pushed as a native Lua boolean, so Lua sees true or false rather
                // than a number.
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                // The enum is pushed through the translator, like the other enum parameters in
                // this file.
                translator.Push(L, p3);
                PCall(L, 4, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes five mixed arguments and converts the single result to HKScreenEffectBase.
        /// </summary>
        public HKScreenEffectBase __Gen_Delegate_Imp1413(object p0, object p1, HKShaderDefine.HKScreenEffectType p2, float p3, object p4)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                // The float is pushed with lua_pushnumber, which takes a double, so p3 is widened
                // without losing precision.
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                translator.PushAny(L, p4);
                // Five values pushed after pcall_prepare (p0 to p4) match the argument count 5.
                PCall(L, 5, 1, errFunc);
                HKScreenEffectBase __gen_ret = (HKScreenEffectBase)translator.GetObject(L, errFunc + 1, typeof(HKScreenEffectBase));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes an object and a screen-effect enum and converts the single result to
        /// HKScreenEffectBase.
        /// </summary>
        public HKScreenEffectBase __Gen_Delegate_Imp1414(object p0, HKShaderDefine.HKScreenEffectType p1)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, errFunc);
                HKScreenEffectBase __gen_ret = (HKScreenEffectBase)translator.GetObject(L, errFunc + 1, typeof(HKScreenEffectBase));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes an HKFriendVo.Tab_Style enum and converts the single result to HKFriendVo.
        /// </summary>
        public HKFriendVo __Gen_Delegate_Imp1415(HKFriendVo.Tab_Style p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 1, errFunc);
                HKFriendVo __gen_ret = (HKFriendVo)translator.GetObject(L, errFunc + 1, typeof(HKFriendVo));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// No arguments; the single result is requested as List&lt;HKItemDataL&gt;.
        /// </summary>
        public System.Collections.Generic.List<HKItemDataL> __Gen_Delegate_Imp1416()
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                // The translator is given the full generic list type, so it converts the Lua value
                // into that list type before the cast.
                System.Collections.Generic.List<HKItemDataL> __gen_ret = (System.Collections.Generic.List<HKItemDataL>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKItemDataL>));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// No arguments; the single result is converted to HKItemDataL.
        /// </summary>
        public HKItemDataL __Gen_Delegate_Imp1417()
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                HKItemDataL __gen_ret = (HKItemDataL)translator.GetObject(L, errFunc + 1, typeof(HKItemDataL));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// No arguments; the single result is requested as List&lt;HKMailVo&gt;.
        /// </summary>
        public System.Collections.Generic.List<HKMailVo> __Gen_Delegate_Imp1418()
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                System.Collections.Generic.List<HKMailVo> __gen_ret = (System.Collections.Generic.List<HKMailVo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKMailVo>));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// No arguments; the single result is converted to HKMailVo.
        /// </summary>
        public HKMailVo __Gen_Delegate_Imp1419()
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                HKMailVo __gen_ret = (HKMailVo)translator.GetObject(L, errFunc + 1, typeof(HKMailVo));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// No arguments; the single result is converted to HKPlayerAvatarVo.
        /// </summary>
        public HKPlayerAvatarVo __Gen_Delegate_Imp1420()
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                PCall(L, 0, 1, errFunc);
                HKPlayerAvatarVo __gen_ret = (HKPlayerAvatarVo)translator.GetObject(L, errFunc + 1, typeof(HKPlayerAvatarVo));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// The ref parameter is sent to Lua by value and read back from a second return value. The
        /// Lua function is therefore expected to return the avatar first and the updated
        /// HKSpriteData second.
        /// </summary>
        public HKPlayerAvatarVo __Gen_Delegate_Imp1421(ref HKSpriteData p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                // One argument, two results. With the stack at height n, the return value lands at
                // n + 2 = errFunc + 1 and the new p0 at n + 3 = errFunc + 2.
                PCall(L, 1, 2, errFunc);
                // p0 is overwritten from the second result before settop drops it. If the Lua
                // function returns only one value, this slot holds nil, and p0 gets whatever the
                // translator produces for nil.
                p0 = (HKSpriteData)translator.GetObject(L, errFunc + 2, typeof(HKSpriteData));
                // The declared return value is read from the first result slot. Its order relative
                // to the p0 read does not matter because both read by fixed index.
                HKPlayerAvatarVo __gen_ret = (HKPlayerAvatarVo)translator.GetObject(L, errFunc + 1, typeof(HKPlayerAvatarVo));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes any object and converts the single result to HKPlayerAvatarVo.
        /// </summary>
        public HKPlayerAvatarVo __Gen_Delegate_Imp1422(object p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKPlayerAvatarVo __gen_ret = (HKPlayerAvatarVo)translator.GetObject(L, errFunc + 1, typeof(HKPlayerAvatarVo));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes one int and returns the single result as an untyped object.
        /// </summary>
        public object __Gen_Delegate_Imp1423(int p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                PCall(L, 1, 1, errFunc);
                object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes an update-info value, two ints and two bytes, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1424(BathHlolyLightUpdateInfo p0, int p1, byte p2, byte p3, int p4)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // p0 goes through translator.Push, which converts it by its declared type rather
                // than as a number.
                translator.Push(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                // The bytes widen implicitly to int for xlua_pushinteger, so Lua receives them as
                // integers from 0 to 255.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                // Five pushes (p0, p1, p2, p3, p4) match the argument count 5; no results are
                // requested.
                PCall(L, 5, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes a float and an object and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1425(float p0, object p1)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // The float is widened to a double for lua_pushnumber and reaches Lua as a number.
                XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes an int and a ReceiveType enum and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1426(int p0, HKDailyGiftDefine.ReceiveType p1)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes two bools, an int and two objects, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1427(bool p0, bool p1, int p2, object p3, object p4)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushboolean(L, p0);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                // Five arguments in parameter order, no results. Settop then only has to remove
                // the error handler.
                PCall(L, 5, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes three ints and a float and returns nothing. Every argument is a primitive, so
        /// this method never fetches the translator.
        /// </summary>
        public void __Gen_Delegate_Imp1428(int p0, int p1, int p2, float p3)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                // The float goes through lua_pushnumber as a double, while the ints above go
                // through xlua_pushinteger.
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                PCall(L, 4, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes four ints and returns nothing; like Imp1428, only primitive pushes are used, so
        /// no translator is needed.
        /// </summary>
        public void __Gen_Delegate_Imp1429(int p0, int p1, int p2, int p3)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                // Four integer pushes match the argument count 4.
                PCall(L, 4, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes an int, an object and a bool, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1430(int p0, object p1, bool p2)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                PCall(L, 3, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes a long and returns the result as a string. Only primitive pushes and lua_tostring
        /// are used, so no translator is fetched.
        /// </summary>
        public string __Gen_Delegate_Imp1431(long p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                // lua_pushint64 carries the full 64-bit value. In this file xlua_pushinteger only
                // ever receives int or narrower values, so a long is never passed through it.
                XLua.LuaDLL.Lua.lua_pushint64(L, p0);
                PCall(L, 1, 1, errFunc);
                // The string is copied out before settop pops the result slot.
                string __gen_ret = XLua.LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes a bool and two objects, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1432(bool p0, object p1, object p2)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.lua_pushboolean(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                PCall(L, 3, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes an object, a FightActivityState enum and another object, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1433(object p0, HKGuildDefine.FightActivityState p1, object p2)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum in the middle position goes through translator.Push, while the objects
                // on either side go through PushAny.
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                PCall(L, 3, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes an int and two bools, and returns nothing. All values are primitive, so no
        /// translator is used.
        /// </summary>
        public void __Gen_Delegate_Imp1434(int p0, bool p1, bool p2)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                // Three primitive pushes match the argument count 3.
                PCall(L, 3, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes a BossRewardType enum and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1435(HKKuafuzhanDefine.BossRewardType p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                // One argument, no results; settop afterwards only pops the error handler.
                PCall(L, 1, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes a FightMode enum and returns nothing; same shape as Imp1435.
        /// </summary>
        public void __Gen_Delegate_Imp1436(HKFightModeDefine.FightMode p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes an int, an object and another int, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1437(int p0, object p1, int p2)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                // Three values pushed in parameter order match the argument count 3.
                PCall(L, 3, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes a RiftType enum and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1438(HKRiftDefine.RiftType p0)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                PCall(L, 1, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes a RiftType enum and an object, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1439(HKRiftDefine.RiftType p0, object p1)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                // Two pushes, two arguments, no results.
                PCall(L, 2, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
        
        /// <summary>
        /// Passes a RiftType enum followed by three ints, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1440(HKRiftDefine.RiftType p0, int p1, int p2, int p3)
        {
            object lock_obj = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(lock_obj);
            try
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // The enum is pushed first through the translator, and the three ints follow as
                // Lua integers.
                translator.Push(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                // Four pushed values match the argument count 4. Settop then cuts the stack back
                // to errFunc - 1, its height before pcall_prepare.
                PCall(L, 4, 0, errFunc);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                // The lock is released last, after the stack has been restored, so the next caller
                // always finds the stack at its earlier height.
                System.Threading.Monitor.Exit(lock_obj);
            }
        }
    }
}
