/*
 * Each method forwards one C# call with a fixed parameter list to the script function this bridge
 * refers to, and converts the script's first result to its return type when the method returns
 * one. All of them follow one sequence: take luaEnv's lock, call pcall_prepare, push the arguments
 * in parameter order with a push chosen by C# type, call PCall with the argument and result
 * counts, read any result from errFunc + 1, trim with lua_settop to errFunc - 1, and release the
 * lock in finally. The shared state is luaEnv's lock, raw state and translator, plus errorFuncRef
 * and luaReference.
 */
namespace XLua
{
    using System;
	using XLua;
	using System.Collections.Generic;
	using UnityEngine;
	using CatLib.API;
	using CatLib.API.Timer;
	using CatLib.API.Routing;
	using RealStatePtr = System.IntPtr;
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Each method is one fixed script signature. Its pushes must match the script function's
        /// parameters in count, order and type, and the counts given to PCall must match what is
        /// pushed and expected back.
        /// </summary>
        public HKAttackParams __Gen_Delegate_Imp1192(object p0, object p1)
        {
            // Entry to the script state is serialized through the environment's shared lock. Take
            // it before touching rawL and release it only in the finally block, so a throwing call
            // cannot leave it held.
            object threadSafeMgr = luaEnv.luaEnvLock;
            // Monitor.Enter is reentrant on one thread. If the script calls back into C# code that
            // reaches another of these methods on the same thread, that method enters again
            // instead of deadlocking. Callers on other threads wait until the lock is released.
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                // rawL is read only after the lock is taken. Every method here reads it the same
                // way, so two of them running on different threads never push onto this stack at
                // the same time.
                RealStatePtr L = luaEnv.rawL;
                // pcall_prepare puts the error handler and then the target function on the stack
                // and returns the handler's index. Everything after it is addressed relative to
                // that index.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                // The translator is fetched once and used both to push the object arguments and to
                // convert the result back, so the same mapping serves both directions.
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // 2 arguments and 1 result. The argument count must equal the number of pushes
                // above, or the script receives shifted or missing arguments.
                PCall(L, 2, 1, errFunc);
                
                // After the call, the function slot at errFunc + 1 holds the first result. For
                // example, with 5 values already on the stack, errFunc is 6, the function sits at
                // 7 with arguments at 8 and 9, and the single result ends up at 7.
                HKAttackParams __gen_ret = (HKAttackParams)translator.GetObject(L, errFunc + 1, typeof(HKAttackParams));
                // Trims back to the depth before pcall_prepare, removing the result and the
                // handler. In the example above this sets the top to 5. The result is already
                // converted, so dropping it from the stack is fine.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                // The converted value is returned from inside the try. The finally block below
                // still releases the lock before the caller receives it.
                return __gen_ret;
            }
            finally
            {
                // This runs even when the call or a conversion throws. In that case the settop
                // above is skipped, and cleaning up the stack is left to whatever handles the
                // exception.
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Passes an object, a float and a bool to the script function. Any value the script
        /// returns is discarded, because the result count given to PCall is 0.
        /// </summary>
        public void __Gen_Delegate_Imp1193(object p0, float p1, bool p2)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                // This call comes after the lock is taken and before any push, because the
                // arguments must sit above the function that pcall_prepare places.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                // p0 is pushed first, so it becomes the script function's first parameter.
                translator.PushAny(L, p0);
                // A float goes across as a Lua number, a double, so the value widens without loss.
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                // A C# bool maps to a Lua boolean, so false arrives as false and not as 0, and an
                // if test in the script takes the expected branch.
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                
                // A count of 0 results means nothing is read back. The settop below still has to
                // run to remove the handler.
                PCall(L, 3, 0, errFunc);
                
                
                // This removes only the error handler, leaving the stack as deep as it was on
                // entry.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                // This Exit pairs with the Enter above on every path. The lock count returns to
                // its earlier value even when this call is nested on the same thread.
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Calls the script with four arguments (an object, another object, a bool and a final
        /// object) and converts its single result to a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp1194(object p0, object p1, bool p2, object p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // PushAny picks the Lua representation from the runtime type of the value, so the
                // declared parameter type object does not restrict what crosses over.
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                translator.PushAny(L, p3);
                
                // This call has 4 arguments and 1 result. The mixed order of object and bool
                // pushes above must match the script's parameter list.
                PCall(L, 4, 1, errFunc);
                
                // GameObject is a reference type. If the converted result is an object of an
                // unrelated type, the explicit cast throws InvalidCastException, which leaves the
                // try before the settop runs.
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Returns a float that the script computes from an object and two Vector3 values. The
        /// Vector3 arguments arrive as the script's second and third parameters.
        /// </summary>
        public float __Gen_Delegate_Imp1195(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // Vector3 uses its dedicated push method rather than PushAny, which passes the
                // struct through the translator's Vector3-specific path.
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                
                // Three pushes and one result, so the number lands at errFunc + 1. For example,
                // with errFunc = 1 the function was at 2 and the arguments at 3 to 5, and the
                // result is read from 2.
                PCall(L, 3, 1, errFunc);
                
                // lua_tonumber yields 0 when the script returns nil or a non-numeric value, so a
                // missing result reads as 0.0f and not as an error. The double is narrowed to
                // float here, so precision beyond float is dropped.
                float __gen_ret = (float)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                // Out-of-range doubles are not rejected. A script result of 1e40 comes back as
                // float positive infinity after the narrowing cast.
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Sends an object and three floats to the script and reads nothing back. Each float is
        /// widened to a double, so 0.1f arrives as 0.100000001490116… and not as 0.1.
        /// </summary>
        public void __Gen_Delegate_Imp1196(object p0, float p1, float p2, float p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
                
                // The count 4 covers p0 and the three numbers. The script receives them in the
                // order p1, p2, p3, exactly as they were pushed.
                PCall(L, 4, 0, errFunc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// One object in and one object out, converted to HKPlayerL.
        /// </summary>
        public HKPlayerL __Gen_Delegate_Imp1197(object p0)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // With one argument and errFunc = 4, the function is at 5 and the argument at 6.
                // The result replaces the function at 5, which is errFunc + 1.
                PCall(L, 1, 1, errFunc);
                
                HKPlayerL __gen_ret = (HKPlayerL)translator.GetObject(L, errFunc + 1, typeof(HKPlayerL));
                // Returns the stack to the depth it had before pcall_prepare. For errFunc = 4 the
                // top becomes 3.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Pushes an object, a float and another object, then calls with no result. Both object
        /// parameters go through PushAny, and the float goes straight to a Lua number.
        /// </summary>
        public void __Gen_Delegate_Imp1198(object p0, float p1, object p2)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 0, errFunc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Returns a float from two objects and a float. A value the script hands back untouched,
        /// such as p2 = 0.1f, comes back as exactly 0.1f, because widening to double and narrowing
        /// back is exact.
        /// </summary>
        public float __Gen_Delegate_Imp1199(object p0, object p1, float p2)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                
                // Three arguments and one result, matching the pushes of p0, p1 and p2 above.
                PCall(L, 3, 1, errFunc);
                
                // As above, a non-numeric or missing result becomes 0, and the double is narrowed
                // to float.
                float __gen_ret = (float)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                // lua_tonumber also accepts a numeric string, so a script that returns "2.5" gives
                // 2.5f here rather than 0.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Sends an object, a Vector3 and a Quaternion, in that order, and discards any script
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp1200(object p0, UnityEngine.Vector3 p1, UnityEngine.Quaternion p2)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                // Quaternion has its own push method, just as Vector3 does.
                translator.PushUnityEngineQuaternion(L, p2);
                
                // The count 3 includes the Quaternion. Swapping the Vector3 and Quaternion pushes
                // would hand the script its values in the wrong parameters, with no error raised
                // here.
                PCall(L, 3, 0, errFunc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Works like the two-Vector3 float method above but takes three Vector3 arguments, so the
        /// argument count rises to 4.
        /// </summary>
        public float __Gen_Delegate_Imp1201(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                
                // Stack example: with errFunc = 2, the function is at 3 and p0 to p3 are at 4 to
                // 7. The result is read from 3, and the settop below sets the top to 1.
                PCall(L, 4, 1, errFunc);
                
                // A non-number result reads as 0. The cast to float narrows the Lua double.
                float __gen_ret = (float)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Two objects, then a Vector3 and a Quaternion, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1202(object p0, object p1, UnityEngine.Vector3 p2, UnityEngine.Quaternion p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                translator.PushUnityEngineQuaternion(L, p3);
                
                // Four pushes and a result count of 0. Any values the script returns are not kept,
                // and the settop below removes the handler.
                PCall(L, 4, 0, errFunc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Alternates object and int arguments and converts the result to HKSpellDataL. The ints go
        /// through xlua_pushinteger, so a value like -1 reaches the script as the integer -1.
        /// </summary>
        public HKSpellDataL __Gen_Delegate_Imp1203(object p0, int p1, object p2, int p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // An int is pushed as a Lua integer, not a float number, so the script sees an
                // exact whole value.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                // Four arguments, taken in the pushed order p0, p1, p2, p3.
                PCall(L, 4, 1, errFunc);
                
                HKSpellDataL __gen_ret = (HKSpellDataL)translator.GetObject(L, errFunc + 1, typeof(HKSpellDataL));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Takes an object and an int and converts the script's result to HKSpellLocalData.
        /// </summary>
        public HKSpellLocalData __Gen_Delegate_Imp1204(object p0, int p1)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // GetObject converts the value at errFunc + 1 and the result is then cast. The
                // cast must name the same type as the typeof argument passed to GetObject.
                HKSpellLocalData __gen_ret = (HKSpellLocalData)translator.GetObject(L, errFunc + 1, typeof(HKSpellLocalData));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Asks the script for a yes-or-no answer about an object and an
        /// HKSpriteDefine.HKPlayerState value, and reads the answer using Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp1205(object p0, HKSpriteDefine.HKPlayerState p1)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum goes through translator.Push, not xlua_pushinteger. The script
                // therefore receives whatever representation the translator uses for this enum
                // type, which need not be a plain number.
                translator.Push(L, p1);
                
                // Two arguments and one result. The enum counts as a single argument, however the
                // translator represents it.
                PCall(L, 2, 1, errFunc);
                
                // lua_toboolean treats only nil and false as false. A script that returns 0, an
                // empty string or nothing at all gives false only in the nil case; 0 and "" give
                // true.
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                // The boolean has already been copied out above, so trimming the stack here loses
                // nothing.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Same as the previous bool method, with two extra ints after the enum, for four arguments
        /// in all.
        /// </summary>
        public bool __Gen_Delegate_Imp1206(object p0, HKSpriteDefine.HKPlayerState p1, int p2, int p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum is second here, followed by two integers.
                translator.Push(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                // The same Lua truthiness applies: only nil and false produce false.
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Sends an object, three ints and another object, and reads nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp1207(object p0, int p1, int p2, int p3, object p4)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                // p4 is pushed last, after the ints, so it is the script's fifth parameter.
                translator.PushAny(L, p4);
                
                // The argument count is 5: p0, the three integers and p4, in that order.
                PCall(L, 5, 0, errFunc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Two objects in, one HKCollectionGoodL out.
        /// </summary>
        public HKCollectionGoodL __Gen_Delegate_Imp1208(object p0, object p1)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // Two arguments and one result; the result is read from errFunc + 1 below.
                PCall(L, 2, 1, errFunc);
                
                HKCollectionGoodL __gen_ret = (HKCollectionGoodL)translator.GetObject(L, errFunc + 1, typeof(HKCollectionGoodL));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Two objects, three ints and a bool in. The result is converted to HKCollectionGoodL.
        /// </summary>
        public HKCollectionGoodL __Gen_Delegate_Imp1209(object p0, object p1, int p2, int p3, int p4, bool p5)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p5);
                
                // The argument count is 6 and must match the six pushes in order, including the
                // trailing bool.
                PCall(L, 6, 1, errFunc);
                
                // Stack example for six arguments: with errFunc = 3, the function is at 4 and the
                // arguments at 5 to 10. The result is read from 4, and the settop below returns
                // the top to 2.
                HKCollectionGoodL __gen_ret = (HKCollectionGoodL)translator.GetObject(L, errFunc + 1, typeof(HKCollectionGoodL));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Like the six-argument method above, except that a Vector3 takes the place of the first
        /// two ints, for five arguments.
        /// </summary>
        public HKCollectionGoodL __Gen_Delegate_Imp1210(object p0, object p1, UnityEngine.Vector3 p2, int p3, bool p4)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p4);
                
                // The argument count is 5: two objects, a Vector3, an int and a bool.
                PCall(L, 5, 1, errFunc);
                
                HKCollectionGoodL __gen_ret = (HKCollectionGoodL)translator.GetObject(L, errFunc + 1, typeof(HKCollectionGoodL));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Two objects in, with the result converted to HKCollectionGoodUI. The call shape matches
        /// the two-object HKCollectionGoodL method; only the target type differs.
        /// </summary>
        public HKCollectionGoodUI __Gen_Delegate_Imp1211(object p0, object p1)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                HKCollectionGoodUI __gen_ret = (HKCollectionGoodUI)translator.GetObject(L, errFunc + 1, typeof(HKCollectionGoodUI));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// One object in, one table_collection_item out.
        /// </summary>
        public table_collection_item __Gen_Delegate_Imp1212(object p0)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                // One argument and one result; errFunc + 1 is where that result lands.
                PCall(L, 1, 1, errFunc);
                
                // The script's return value is converted to the table row type requested. The
                // explicit cast depends on the conversion producing that type.
                table_collection_item __gen_ret = (table_collection_item)translator.GetObject(L, errFunc + 1, typeof(table_collection_item));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// One object in, with the result converted to HKCollectionGoodL. It has the same shape as
        /// the table_collection_item method, and only the conversion target changes.
        /// </summary>
        public HKCollectionGoodL __Gen_Delegate_Imp1213(object p0)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                HKCollectionGoodL __gen_ret = (HKCollectionGoodL)translator.GetObject(L, errFunc + 1, typeof(HKCollectionGoodL));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// No object-typed argument is pushed here, so the translator is never fetched. Adding an
        /// object parameter would need it again.
        /// </summary>
        public void __Gen_Delegate_Imp1214(int p0, bool p1)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                // pcall_prepare is still needed even without a translator, because PCall and the
                // settop below both use the handler index it returns.
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                // A plain int maps straight to a Lua integer, with no translator involved.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p1);
                
                // Two pushes and no result. The count must stay in step with the two pushes above.
                PCall(L, 2, 0, errFunc);
                
                
                // Trims back to the depth before pcall_prepare. For errFunc = 5, the top becomes
                // 4.
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Sends an object, a float, a Vector3 and a bool, using four different push methods, and
        /// reads nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp1215(object p0, float p1, UnityEngine.Vector3 p2, bool p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p3);
                
                // The count 4 matches p0 to p3. Any reordering of the pushes above shifts the
                // parameters the script sees.
                PCall(L, 4, 0, errFunc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Two objects in, and out a Dictionary keyed by string with GameObject values.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, UnityEngine.GameObject> __Gen_Delegate_Imp1216(object p0, object p1)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                // The result is converted to the exact generic type requested. The cast assumes
                // GetObject returned that type or null.
                System.Collections.Generic.Dictionary<string, UnityEngine.GameObject> __gen_ret = (System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// One object in. The result is converted to a Dictionary that maps strings to lists of
        /// GameObject.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<UnityEngine.GameObject>> __Gen_Delegate_Imp1217(object p0)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, errFunc);
                
                // The nested generic type must be spelled identically in the typeof and in the
                // cast, or the conversion and the cast disagree.
                System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<UnityEngine.GameObject>> __gen_ret = (System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<UnityEngine.GameObject>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<UnityEngine.GameObject>>));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Object, int and float in, HKSpellDataL out. It returns the same type as the
        /// four-argument HKSpellDataL method but takes a different argument list, so the two are
        /// not interchangeable.
        /// </summary>
        public HKSpellDataL __Gen_Delegate_Imp1218(object p0, int p1, float p2)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
                // The float follows the int. Pushing them in the other order would give the script
                // a fractional number where it expects the integer.
                XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
                
                PCall(L, 3, 1, errFunc);
                
                HKSpellDataL __gen_ret = (HKSpellDataL)translator.GetObject(L, errFunc + 1, typeof(HKSpellDataL));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Object, HKSpriteDefine.HKPlayerState, int and bool in, HKPlayerL out.
        /// </summary>
        public HKPlayerL __Gen_Delegate_Imp1219(object p0, HKSpriteDefine.HKPlayerState p1, int p2, bool p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                // The enum is second, then an int and a bool. All four count toward the argument
                // count of 4.
                translator.Push(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                HKPlayerL __gen_ret = (HKPlayerL)translator.GetObject(L, errFunc + 1, typeof(HKPlayerL));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Two objects in, HKPlayerL out. Compared with the one-argument HKPlayerL method, only the
        /// extra object and the argument count of 2 differ.
        /// </summary>
        public HKPlayerL __Gen_Delegate_Imp1220(object p0, object p1)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, errFunc);
                
                HKPlayerL __gen_ret = (HKPlayerL)translator.GetObject(L, errFunc + 1, typeof(HKPlayerL));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Two objects, the enum and another object in, HKPlayerL out.
        /// </summary>
        public HKPlayerL __Gen_Delegate_Imp1221(object p0, object p1, HKSpriteDefine.HKPlayerState p2, object p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The enum sits in the third position between object arguments, and it uses Push,
                // not PushAny.
                translator.Push(L, p2);
                translator.PushAny(L, p3);
                
                PCall(L, 4, 1, errFunc);
                
                HKPlayerL __gen_ret = (HKPlayerL)translator.GetObject(L, errFunc + 1, typeof(HKPlayerL));
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Two objects and two bools in, with nothing read back.
        /// </summary>
        public void __Gen_Delegate_Imp1222(object p0, object p1, bool p2, bool p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p3);
                
                // The bools p2 and p3 become the script's third and fourth parameters.
                PCall(L, 4, 0, errFunc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Four objects in and a bool out, read with Lua truthiness. Every argument here goes
        /// through PushAny.
        /// </summary>
        public bool __Gen_Delegate_Imp1223(object p0, object p1, object p2, object p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                // Example: with errFunc = 1, the function is at 2 and p0 to p3 are at 3 to 6. The
                // boolean result is read from 2.
                PCall(L, 4, 1, errFunc);
                
                // The same Lua truthiness applies: only nil and false produce false.
                bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Five objects and a trailing bool in, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1224(object p0, object p1, object p2, object p3, object p4, bool p5)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p5);
                
                // The argument count is 6: five objects followed by a bool.
                PCall(L, 6, 0, errFunc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Seven arguments mixing objects and bools, the longest list in this group, with no
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp1225(object p0, object p1, bool p2, object p3, object p4, bool p5, bool p6)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p5);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p6);
                
                // The argument count is 7. The bool positions (third, sixth and seventh) are part
                // of the signature the script relies on.
                PCall(L, 7, 0, errFunc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Two objects, a bool, another object and an int in, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1226(object p0, object p1, bool p2, object p3, int p4)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
                translator.PushAny(L, p3);
                // p4 is an int pushed as a Lua integer after the object p3.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                // The argument count is 5, with the int last.
                PCall(L, 5, 0, errFunc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
        /// <summary>
        /// Two objects, an int and a bool in, with no result. Compared with the five-argument
        /// method above, the argument order differs and one object is gone.
        /// </summary>
        public void __Gen_Delegate_Imp1227(object p0, object p1, int p2, bool p3)
        {
            object threadSafeMgr = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(threadSafeMgr);
            try
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = XLua.LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
                XLua.LuaDLL.Lua.lua_pushboolean(L, p3);
                
                // The argument count is 4, with the int before the bool.
                PCall(L, 4, 0, errFunc);
                
                
                XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
            finally
            {
                // Every method here ends with this Exit, matching the Enter at its start.
                System.Threading.Monitor.Exit(threadSafeMgr);
            }
        }
        
    }
}
