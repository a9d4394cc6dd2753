/*
 * Lets C# code call a referenced Lua function through typed method signatures. Each method takes
 * the environment's lock and pushes an error handler and the Lua function. It then converts its C#
 * arguments onto the Lua stack, runs a protected call, converts the result slots back to C#
 * values, and resets the stack to its height before the call. All methods share one Lua state
 * (luaEnv.rawL) and one translator, so the lock is held from the first push until the reset. The
 * methods differ only in argument count, push routine and result conversion, so a change to the
 * calling steps must be made alike in each.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        
        /// <summary>
        /// Pushes one argument of any type and reads one result as an EZ_Pooling.EZ_PrefabPool; its
        /// steps set the pattern that the rest of the file repeats.
        /// </summary>
        public EZ_Pooling.EZ_PrefabPool __Gen_Delegate_Imp376(object p0)
        {
            // Every caller uses the same Lua state and its stack, so pushes, the call and the
            // reset must not interleave with another thread; the lock statement also releases
            // luaEnvLock if PCall throws.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                // pcall_prepare pushes the handler named by errorFuncRef and then the function
                // named by luaReference, and returns the handler's stack index. For example, with
                // 4 values already on the stack, err_func is 5, the function sits at 6 and the
                // first argument lands at 7.
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // p0 is declared only as object, so PushAny picks the Lua representation from its
                // runtime type.
                translator.PushAny(L, p0);
                
                // Called with 1 argument and 1 expected result; the function and its argument are
                // consumed and the result takes the function's old slot.
                PCall(L, 1, 1, err_func);
                
                
                // Slot err_func + 1 is where the function stood, so the first result is read
                // there; GetObject converts it to the requested type, and the cast only narrows
                // its object return.
                EZ_Pooling.EZ_PrefabPool __gen_ret = (EZ_Pooling.EZ_PrefabPool)translator.GetObject(L, err_func + 1, typeof(EZ_Pooling.EZ_PrefabPool));
                // Setting the top to err_func - 1 drops the error handler and the result, so the
                // stack returns to its height before pcall_prepare; in the example above, the top
                // goes back to 4. The result must be read before this line, because afterwards it
                // is no longer on the stack.
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A bool argument bypasses the translator through lua_pushboolean, and the single result
        /// is converted to a List of Transform.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Transform> __Gen_Delegate_Imp377(bool p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushboolean(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<UnityEngine.Transform> __gen_ret = (System.Collections.Generic.List<UnityEngine.Transform>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<UnityEngine.Transform>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments are pushed in declaration order, so the Lua function receives p0 to p3 as
        /// its first to fourth parameters; the Vector3 and the Quaternion go through dedicated
        /// translator push routines rather than PushAny.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp378(object p0, object p1, UnityEngine.Vector3 p2, UnityEngine.Quaternion p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                translator.PushUnityEngineQuaternion(L, p3);
                
                // The argument count 4 must equal the number of values pushed after pcall_prepare,
                // because the call locates the function that many slots below the top.
                PCall(L, 4, 1, err_func);
                
                
                UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, err_func + 1, typeof(UnityEngine.Transform));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The DateTime goes through the translator's Push overload for its static type, and the
        /// result is read as a 64-bit Lua integer.
        /// </summary>
        public long __Gen_Delegate_Imp379(System.DateTime p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                // lua_toint64 reads the full 64-bit value, so nothing is narrowed here, unlike the
                // short result further down.
                long __gen_ret = LuaAPI.lua_toint64(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns nothing, so the call expects 0 results; the enum-typed argument is pushed by its
        /// static type and the bool is pushed directly.
        /// </summary>
        public void __Gen_Delegate_Imp380(CymeRix.FakeInstanceType p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                
                // No results are requested, so only the error handler is left above the old top
                // after the call.
                PCall(L, 2, 0, err_func);
                
                
                // The reset still matters without a result, because otherwise every call would
                // leave its error handler on the stack and the stack would grow.
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Shares its two-object signature with the next three methods; only the reading of the
        /// single result differs: a 64-bit integer, a short, a double or an object.
        /// </summary>
        public long __Gen_Delegate_Imp381(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                long __gen_ret = LuaAPI.lua_toint64(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads the result as an integer and narrows it to short.
        /// </summary>
        public short __Gen_Delegate_Imp382(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                // xlua_tointeger yields an int, and in the default unchecked context the cast
                // keeps only its low 16 bits; a Lua result of 70000 becomes 4464 (70000 − 65536).
                short __gen_ret = (short)LuaAPI.xlua_tointeger(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reads the single result as a double.
        /// </summary>
        public double __Gen_Delegate_Imp383(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                // lua_tonumber reads the result as a Lua number, so an integer result widens to
                // double.
                double __gen_ret = LuaAPI.lua_tonumber(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the result without a specific target type.
        /// </summary>
        public object __Gen_Delegate_Imp384(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                // Asking for typeof(object) accepts whatever value the translator produces, so no
                // cast follows.
                object __gen_ret = translator.GetObject(L, err_func + 1, typeof(object));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Seven arguments mix translator pushes (the two objects and the DB_DataType value) with
        /// direct Lua pushes for the int and the three bools; the stack order follows the
        /// declaration order p0 to p6.
        /// </summary>
        public void __Gen_Delegate_Imp385(object p0, object p1, SQLiteDatabase.SQLiteDB.DB_DataType p2, int p3, bool p4, bool p5, bool p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                // xlua_pushinteger places the int on the stack as a Lua integer, without the
                // translator.
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                LuaAPI.lua_pushboolean(L, p5);
                LuaAPI.lua_pushboolean(L, p6);
                
                // The argument count 7 matches the seven pushes above, and 0 results are expected
                // because the method is void.
                PCall(L, 7, 0, err_func);
                
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// One object argument; the result is converted to a List of DB_Field.
        /// </summary>
        public System.Collections.Generic.List<SQLiteDatabase.SQLiteDB.DB_Field> __Gen_Delegate_Imp386(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<SQLiteDatabase.SQLiteDB.DB_Field> __gen_ret = (System.Collections.Generic.List<SQLiteDatabase.SQLiteDB.DB_Field>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<SQLiteDatabase.SQLiteDB.DB_Field>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments, so when PCall runs, the stack above the old top holds only the error
        /// handler and the function.
        /// </summary>
        public SQLiteDatabase.SQLiteDB __Gen_Delegate_Imp387()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                // An argument count of 0 makes the function itself the top slot at call time.
                PCall(L, 0, 1, err_func);
                
                
                // The result still lands at err_func + 1, the slot the function occupied.
                SQLiteDatabase.SQLiteDB __gen_ret = (SQLiteDatabase.SQLiteDB)translator.GetObject(L, err_func + 1, typeof(SQLiteDatabase.SQLiteDB));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three object arguments; the int result is read by xlua_tointeger with no further
        /// narrowing.
        /// </summary>
        public int __Gen_Delegate_Imp388(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, err_func);
                
                
                int __gen_ret = LuaAPI.xlua_tointeger(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The DB_ConditionPair follows the three objects and is pushed through the Push overload
        /// for its static type, so it is the Lua function's fourth parameter.
        /// </summary>
        public int __Gen_Delegate_Imp389(object p0, object p1, object p2, SQLiteDatabase.SQLiteDB.DB_ConditionPair p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.Push(L, p3);
                
                PCall(L, 4, 1, err_func);
                
                
                int __gen_ret = LuaAPI.xlua_tointeger(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The same shape as the previous method without the third object, so the condition pair
        /// becomes the third parameter and the call count is 3.
        /// </summary>
        public int __Gen_Delegate_Imp390(object p0, object p1, SQLiteDatabase.SQLiteDB.DB_ConditionPair p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                
                PCall(L, 3, 1, err_func);
                
                
                int __gen_ret = LuaAPI.xlua_tointeger(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the result as a string, read with lua_tostring.
        /// </summary>
        public string __Gen_Delegate_Imp391(object p0, SQLiteDatabase.SQLiteDB.DB_Condition p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                // Following the Lua C API, a numeric result is read as its text form, so a Lua
                // function returning 12 gives "12".
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Differs from the previous method only in its second argument, a DB_DataType value pushed
        /// by static type.
        /// </summary>
        public string __Gen_Delegate_Imp392(object p0, SQLiteDatabase.SQLiteDB.DB_DataType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments; the result is converted to a DBReader.
        /// </summary>
        public SQLiteDatabase.DBReader __Gen_Delegate_Imp393(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                SQLiteDatabase.DBReader __gen_ret = (SQLiteDatabase.DBReader)translator.GetObject(L, err_func + 1, typeof(SQLiteDatabase.DBReader));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes the same argument list as the four-argument int variant above, but converts the
        /// result to a DBReader instead of an integer.
        /// </summary>
        public SQLiteDatabase.DBReader __Gen_Delegate_Imp394(object p0, object p1, object p2, SQLiteDatabase.SQLiteDB.DB_ConditionPair p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.Push(L, p3);
                
                PCall(L, 4, 1, err_func);
                
                
                SQLiteDatabase.DBReader __gen_ret = (SQLiteDatabase.DBReader)translator.GetObject(L, err_func + 1, typeof(SQLiteDatabase.DBReader));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The result is read through translator.Get with an out parameter rather than GetObject
        /// plus a cast.
        /// </summary>
        public ElnoDex.SqlDBAdapterDataType __Gen_Delegate_Imp395(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                // Get writes the converted value from slot err_func + 1 straight into __gen_ret,
                // so no object cast is involved here.
                ElnoDex.SqlDBAdapterDataType __gen_ret;translator.Get(L, err_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the same ElnoDex type as an argument, pushed with the translator's Push overload,
        /// and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp396(object p0, ElnoDex.SqlDBAdapterDataType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // Void call: 2 arguments and 0 expected results.
                PCall(L, 2, 0, err_func);
                
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Three object arguments; the result is converted to a List of object.
        /// </summary>
        public System.Collections.Generic.List<object> __Gen_Delegate_Imp397(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, err_func);
                
                
                System.Collections.Generic.List<object> __gen_ret = (System.Collections.Generic.List<object>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<object>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments; the result is converted to a System.Data.DataSet.
        /// </summary>
        public System.Data.DataSet __Gen_Delegate_Imp398(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                System.Data.DataSet __gen_ret = (System.Data.DataSet)translator.GetObject(L, err_func + 1, typeof(System.Data.DataSet));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three object arguments with an untyped object result.
        /// </summary>
        public object __Gen_Delegate_Imp399(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, err_func);
                
                
                object __gen_ret = translator.GetObject(L, err_func + 1, typeof(object));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three object arguments; the result is converted to a FieldInfo array.
        /// </summary>
        public System.Reflection.FieldInfo[] __Gen_Delegate_Imp400(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, err_func);
                
                
                System.Reflection.FieldInfo[] __gen_ret = (System.Reflection.FieldInfo[])translator.GetObject(L, err_func + 1, typeof(System.Reflection.FieldInfo[]));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The out parameters are filled from the Lua function's multiple return values rather than
        /// from a single result.
        /// </summary>
        public void __Gen_Delegate_Imp401(object p0, int p1, out double p2, out double p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two results are requested, so they occupy err_func + 1 and err_func + 2 in the
                // order the Lua function returns them.
                PCall(L, 2, 2, err_func);
                
                
                
                    
                    // The first return value goes to p2 and the second to p3; for example, Lua
                    // returning 1.5, 2 gives p2 = 1.5 and p3 = 2.0.
                    p2 = LuaAPI.lua_tonumber(L, err_func + 1);
                    p3 = LuaAPI.lua_tonumber(L, err_func + 2);
                    // Both out parameters are assigned before the reset, and C# requires every out
                    // parameter to be set before a normal return.
                    LuaAPI.lua_settop(L, err_func - 1);
                
                
            }
        }
        
        /// <summary>
        /// Three object arguments with a bool result.
        /// </summary>
        public bool __Gen_Delegate_Imp402(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, err_func);
                
                
                // lua_toboolean follows Lua truth rules: only nil and false read as false, so a
                // Lua result of 0 or an empty string yields true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument; the single result slot is converted to the whole nested Dictionary
        /// of Lists of KeyValuePair in one GetObject call.
        /// </summary>
        public System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>>> __Gen_Delegate_Imp403(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>>> __gen_ret = (System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>>>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>>>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the inner list type of the previous method, converted the same way from one
        /// result slot.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>> __Gen_Delegate_Imp404(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>> __gen_ret = (System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,int>>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and an int argument, the int pushed directly as a Lua integer; the result is
        /// converted to table_access_way.
        /// </summary>
        public table_access_way __Gen_Delegate_Imp405(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                table_access_way __gen_ret = (table_access_way)translator.GetObject(L, err_func + 1, typeof(table_access_way));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The same argument shape as the previous method; the result is converted to
        /// table_achieve.
        /// </summary>
        public table_achieve __Gen_Delegate_Imp406(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                table_achieve __gen_ret = (table_achieve)translator.GetObject(L, err_func + 1, typeof(table_achieve));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The same argument shape again; the result is converted to table_achieve_type_params.
        /// </summary>
        public table_achieve_type_params __Gen_Delegate_Imp407(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                table_achieve_type_params __gen_ret = (table_achieve_type_params)translator.GetObject(L, err_func + 1, typeof(table_achieve_type_params));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument; the result is converted to a List of table_activity_festival.
        /// </summary>
        public System.Collections.Generic.List<table_activity_festival> __Gen_Delegate_Imp408(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<table_activity_festival> __gen_ret = (System.Collections.Generic.List<table_activity_festival>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<table_activity_festival>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument; the result is converted to a List of
        /// table_activity_festival_firewroks.
        /// </summary>
        public System.Collections.Generic.List<table_activity_festival_firewroks> __Gen_Delegate_Imp409(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<table_activity_festival_firewroks> __gen_ret = (System.Collections.Generic.List<table_activity_festival_firewroks>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<table_activity_festival_firewroks>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an extra int argument and converts the result to a single
        /// table_activity_festival_firewroks rather than a list.
        /// </summary>
        public table_activity_festival_firewroks __Gen_Delegate_Imp410(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                
                table_activity_festival_firewroks __gen_ret = (table_activity_festival_firewroks)translator.GetObject(L, err_func + 1, typeof(table_activity_festival_firewroks));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument; the result is converted to a List of
        /// table_activity_festival_giftbag, and the stack is reset as in every method above.
        /// </summary>
        public System.Collections.Generic.List<table_activity_festival_giftbag> __Gen_Delegate_Imp411(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                
                System.Collections.Generic.List<table_activity_festival_giftbag> __gen_ret = (System.Collections.Generic.List<table_activity_festival_giftbag>)translator.GetObject(L, err_func + 1, typeof(System.Collections.Generic.List<table_activity_festival_giftbag>));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        
        
    }
}
