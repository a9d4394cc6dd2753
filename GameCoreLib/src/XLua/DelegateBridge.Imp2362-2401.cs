/*
 * Methods on the DelegateBridge partial class each forward one C# call signature to a Lua function
 * through the environment's shared Lua state. Every method runs the same steps under
 * luaEnv.luaEnvLock: call pcall_prepare, push the arguments in parameter order, run PCall with the
 * argument and result counts, read any result from the slot at _gen_error + 1, then cut the stack
 * back with lua_settop. Byte, Char, Int32 and Boolean values are pushed and read with raw Lua API
 * calls. Int64 has its own push call. ObscuredBool, ObscuredByte, ObscuredChar, Object and Decimal
 * values go through the environment's ObjectTranslator. The lock keeps two threads from
 * interleaving pushes and pops on the one rawL stack.
 */
using System;
using UnityEngine;
using XLua;
using XLua.LuaDLL;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one Byte argument and wants nothing back, so PCall gets 1
        /// argument and 0 results. A byte of 200 arrives in Lua as the integer 200.
        /// </summary>
        public void __Gen_Delegate_Imp2362(System.Byte p0)
        {
		    // All Lua work happens inside luaEnv.luaEnvLock because every method here uses the
		    // same rawL stack. Without the lock, two threads could interleave their pushes, and
		    // each call would pick up the other's arguments.
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    // The index returned by pcall_prepare is the reference point for the rest of the
			    // method. Values pushed after it become the call's arguments, results are read
			    // starting at _gen_error + 1, and cleanup cuts the stack to _gen_error - 1.
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                Lua.xlua_pushinteger(L, p0);
                
                // The counts given to PCall are 1 argument and 0 results, which matches the single
                // push above and the void return.
                PCall(L, 1, 0, _gen_error);
                // Setting the top to _gen_error - 1 drops the slot at _gen_error and everything
                // above it. For example, if _gen_error is 5, the stack is cut back to 4 entries.
                Lua.lua_settop(L, _gen_error - 1);
    		} 
        }
        
        /// <summary>
        /// Passes one Boolean through lua_pushboolean and reads back one Int32. PCall is asked for
        /// exactly one result, so only the slot at _gen_error + 1 is read.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp2363(System.Boolean p0)
        {
            System.Int32 __gen_ret = default(System.Int32);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                Lua.lua_pushboolean(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                // The result must be read before lua_settop runs, since cutting the stack first
                // would discard the result slot. The Int32 cast narrows the Lua integer: in an
                // unchecked context, a Lua value of 4294967297 comes back as 1.
                __gen_ret = (System.Int32)Lua.xlua_tointeger(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                // Returning from inside the lock still releases luaEnvLock, because lock exits its
                // monitor however the block is left. lua_settop has already run by this point.
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Two arguments are pushed in parameter order, Boolean then Byte, so Lua sees p0 as its
        /// first parameter and p1 as its second. The count of 2 passed to PCall covers both.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp2364(System.Boolean p0, System.Byte p1)
        {
            System.Int32 __gen_ret = default(System.Int32);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                Lua.lua_pushboolean(L, p0);
                Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                __gen_ret = (System.Int32)Lua.xlua_tointeger(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Both the Int32 and the Byte argument travel as Lua integers through xlua_pushinteger,
        /// and the Boolean result is read with lua_toboolean.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp2365(System.Int32 p0, System.Byte p1)
        {
            System.Boolean __gen_ret = default(System.Boolean);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                Lua.xlua_pushinteger(L, p0);
                Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                // lua_toboolean follows Lua truth rules: only nil and false give false. A Lua
                // function that returns 0 or an empty string therefore yields true here.
                __gen_ret = (System.Boolean)Lua.lua_toboolean(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// The ObscuredBool argument is pushed by the environment's ObjectTranslator rather than by
        /// a raw Lua API call. The method returns nothing, so PCall asks for 0 results.
        /// </summary>
        public void __Gen_Delegate_Imp2366(CodeStage.AntiCheat.ObscuredTypes.ObscuredBool p0)
        {
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 0, _gen_error);
                Lua.lua_settop(L, _gen_error - 1);
    		} 
        }
        
        /// <summary>
        /// ObscuredBool in, Int32 out. The argument goes through translator.Push, while the
        /// primitive result is read directly with xlua_tointeger and narrowed by the Int32 cast.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp2367(CodeStage.AntiCheat.ObscuredTypes.ObscuredBool p0)
        {
            System.Int32 __gen_ret = default(System.Int32);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                __gen_ret = (System.Int32)Lua.xlua_tointeger(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Mixes the two push paths: p0 goes through translator.Push and p1 through
        /// xlua_pushinteger. The order of these two calls is the order of Lua's parameters.
        /// </summary>
        public void __Gen_Delegate_Imp2368(CodeStage.AntiCheat.ObscuredTypes.ObscuredBool p0, System.Int32 p1)
        {
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 0, _gen_error);
                Lua.lua_settop(L, _gen_error - 1);
    		} 
        }
        
        /// <summary>
        /// ObscuredBool in, Boolean out. Under Lua truth rules, any result other than nil or false,
        /// such as a table or the number 0, returns true.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp2369(CodeStage.AntiCheat.ObscuredTypes.ObscuredBool p0)
        {
            System.Boolean __gen_ret = default(System.Boolean);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                __gen_ret = (System.Boolean)Lua.lua_toboolean(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// p1 is typed only as System.Object, so it goes through PushAny, while p0 keeps the typed
        /// translator.Push call. The two pushes together make the 2 arguments given to PCall.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp2370(CodeStage.AntiCheat.ObscuredTypes.ObscuredBool p0, System.Object p1)
        {
            System.Boolean __gen_ret = default(System.Boolean);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                __gen_ret = (System.Boolean)Lua.lua_toboolean(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Two ObscuredBool values are pushed, each with its own translator.Push call, and the
        /// Boolean result follows Lua truth rules.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp2371(CodeStage.AntiCheat.ObscuredTypes.ObscuredBool p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredBool p1)
        {
            System.Boolean __gen_ret = default(System.Boolean);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                __gen_ret = (System.Boolean)Lua.lua_toboolean(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Returns a String read with lua_tostring from _gen_error + 1. Under Lua's conversion
        /// rules, a numeric result such as 42 comes back as the text "42".
        /// </summary>
        public System.String __Gen_Delegate_Imp2372(CodeStage.AntiCheat.ObscuredTypes.ObscuredBool p0)
        {
            System.String __gen_ret = default(System.String);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                __gen_ret = (System.String)Lua.lua_tostring(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Boolean in, ObscuredBool out. The argument uses lua_pushboolean directly, and translator
        /// is fetched only to convert the Lua result with translator.Get.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredBool __Gen_Delegate_Imp2373(System.Boolean p0)
        {
            CodeStage.AntiCheat.ObscuredTypes.ObscuredBool __gen_ret = default(CodeStage.AntiCheat.ObscuredTypes.ObscuredBool);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_pushboolean(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                // Get writes the converted value into __gen_ret through its out parameter,
                // replacing the default(ObscuredBool) set at the start.
                translator.Get(L, _gen_error + 1, out __gen_ret);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Byte in and Byte out. The Byte cast on the read narrows the Lua integer, so in an
        /// unchecked context a result of 300 comes back as 44 (300 − 256).
        /// </summary>
        public System.Byte __Gen_Delegate_Imp2374(System.Byte p0)
        {
            System.Byte __gen_ret = default(System.Byte);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                __gen_ret = (System.Byte)Lua.xlua_tointeger(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Two Byte arguments are pushed as integers in order p0, p1, and the single result is
        /// narrowed by the Byte cast, as in __Gen_Delegate_Imp2374.
        /// </summary>
        public System.Byte __Gen_Delegate_Imp2375(System.Byte p0, System.Byte p1)
        {
            System.Byte __gen_ret = default(System.Byte);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                Lua.xlua_pushinteger(L, p0);
                Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                __gen_ret = (System.Byte)Lua.xlua_tointeger(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Pushes one ObscuredByte through the translator and asks PCall for no results, so only
        /// the cleanup follows the call.
        /// </summary>
        public void __Gen_Delegate_Imp2376(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte p0)
        {
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 0, _gen_error);
                Lua.lua_settop(L, _gen_error - 1);
    		} 
        }
        
        /// <summary>
        /// ObscuredByte in, Byte out. The translator converts the argument, but the result is read
        /// as a raw Lua integer and narrowed by the Byte cast.
        /// </summary>
        public System.Byte __Gen_Delegate_Imp2377(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte p0)
        {
            System.Byte __gen_ret = default(System.Byte);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                __gen_ret = (System.Byte)Lua.xlua_tointeger(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Pushes ObscuredByte then Byte: the first through the translator, the second through
        /// xlua_pushinteger, in that order. No result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp2378(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte p0, System.Byte p1)
        {
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 0, _gen_error);
                Lua.lua_settop(L, _gen_error - 1);
    		} 
        }
        
        /// <summary>
        /// An ObscuredByte and an Object are pushed, the latter through PushAny. The Boolean result
        /// is true for anything but nil or false.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp2379(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte p0, System.Object p1)
        {
            System.Boolean __gen_ret = default(System.Boolean);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                __gen_ret = (System.Boolean)Lua.lua_toboolean(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Two ObscuredByte values are each pushed with translator.Push, and one Boolean result is
        /// read under Lua truth rules.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp2380(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredByte p1)
        {
            System.Boolean __gen_ret = default(System.Boolean);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                __gen_ret = (System.Boolean)Lua.lua_toboolean(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// ObscuredByte in, String out. The text is taken with lua_tostring from the first result
        /// slot before the stack is cut back.
        /// </summary>
        public System.String __Gen_Delegate_Imp2381(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte p0)
        {
            System.String __gen_ret = default(System.String);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                __gen_ret = (System.String)Lua.lua_tostring(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// An ObscuredByte and an Object go in, the Object through PushAny, and the single result
        /// is read as a string.
        /// </summary>
        public System.String __Gen_Delegate_Imp2382(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte p0, System.Object p1)
        {
            System.String __gen_ret = default(System.String);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                __gen_ret = (System.String)Lua.lua_tostring(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// ObscuredByte in, Int32 out. The integer result is narrowed by the Int32 cast.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp2383(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte p0)
        {
            System.Int32 __gen_ret = default(System.Int32);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                __gen_ret = (System.Int32)Lua.xlua_tointeger(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Three arguments, so PCall is given 3. The two Object parameters each go through PushAny
        /// after the typed push of p0, keeping Lua's parameter order p0, p1, p2.
        /// </summary>
        public System.String __Gen_Delegate_Imp2384(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte p0, System.Object p1, System.Object p2)
        {
            System.String __gen_ret = default(System.String);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, _gen_error);
                __gen_ret = (System.String)Lua.lua_tostring(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Byte in, ObscuredByte out. The argument is a raw integer push, and translator is used
        /// only to convert the result with Get.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredByte __Gen_Delegate_Imp2385(System.Byte p0)
        {
            CodeStage.AntiCheat.ObscuredTypes.ObscuredByte __gen_ret = default(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                translator.Get(L, _gen_error + 1, out __gen_ret);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// ObscuredByte both ways: translator.Push sends the argument and translator.Get converts
        /// the result from _gen_error + 1.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredByte __Gen_Delegate_Imp2386(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte p0)
        {
            CodeStage.AntiCheat.ObscuredTypes.ObscuredByte __gen_ret = default(CodeStage.AntiCheat.ObscuredTypes.ObscuredByte);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                translator.Get(L, _gen_error + 1, out __gen_ret);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// The Char argument passes to xlua_pushinteger through C#'s implicit char-to-integer
        /// conversion, so 'A' arrives in Lua as 65.
        /// </summary>
        public void __Gen_Delegate_Imp2387(System.Char p0)
        {
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 0, _gen_error);
                Lua.lua_settop(L, _gen_error - 1);
    		} 
        }
        
        /// <summary>
        /// Char in and Char out. The Char cast on the read turns a Lua result of 97 into 'a'.
        /// </summary>
        public System.Char __Gen_Delegate_Imp2388(System.Char p0)
        {
            System.Char __gen_ret = default(System.Char);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                __gen_ret = (System.Char)Lua.xlua_tointeger(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Two Char arguments are pushed as their numeric code units in order, and the Char result
        /// is cast back from the Lua integer.
        /// </summary>
        public System.Char __Gen_Delegate_Imp2389(System.Char p0, System.Char p1)
        {
            System.Char __gen_ret = default(System.Char);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                Lua.xlua_pushinteger(L, p0);
                Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                __gen_ret = (System.Char)Lua.xlua_tointeger(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Pushes one ObscuredChar through the translator and requests no result.
        /// </summary>
        public void __Gen_Delegate_Imp2390(CodeStage.AntiCheat.ObscuredTypes.ObscuredChar p0)
        {
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 0, _gen_error);
                Lua.lua_settop(L, _gen_error - 1);
    		} 
        }
        
        /// <summary>
        /// ObscuredChar in, Char out. The result is read as a Lua integer and cast to Char, so 66
        /// gives 'B'.
        /// </summary>
        public System.Char __Gen_Delegate_Imp2391(CodeStage.AntiCheat.ObscuredTypes.ObscuredChar p0)
        {
            System.Char __gen_ret = default(System.Char);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                __gen_ret = (System.Char)Lua.xlua_tointeger(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Pushes ObscuredChar through the translator, then the plain Char through
        /// xlua_pushinteger, as the first and second Lua parameters.
        /// </summary>
        public void __Gen_Delegate_Imp2392(CodeStage.AntiCheat.ObscuredTypes.ObscuredChar p0, System.Char p1)
        {
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                Lua.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 0, _gen_error);
                Lua.lua_settop(L, _gen_error - 1);
    		} 
        }
        
        /// <summary>
        /// An ObscuredChar and an Object, the latter through PushAny. The Boolean result follows
        /// Lua truth rules.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp2393(CodeStage.AntiCheat.ObscuredTypes.ObscuredChar p0, System.Object p1)
        {
            System.Boolean __gen_ret = default(System.Boolean);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                __gen_ret = (System.Boolean)Lua.lua_toboolean(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Two ObscuredChar values are each pushed by translator.Push, and one Boolean result is
        /// read with lua_toboolean.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp2394(CodeStage.AntiCheat.ObscuredTypes.ObscuredChar p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredChar p1)
        {
            System.Boolean __gen_ret = default(System.Boolean);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                __gen_ret = (System.Boolean)Lua.lua_toboolean(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// ObscuredChar in, String out through lua_tostring on the first result slot.
        /// </summary>
        public System.String __Gen_Delegate_Imp2395(CodeStage.AntiCheat.ObscuredTypes.ObscuredChar p0)
        {
            System.String __gen_ret = default(System.String);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                __gen_ret = (System.String)Lua.lua_tostring(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// An ObscuredChar and an Object go in, and a String comes out of the first result slot.
        /// </summary>
        public System.String __Gen_Delegate_Imp2396(CodeStage.AntiCheat.ObscuredTypes.ObscuredChar p0, System.Object p1)
        {
            System.String __gen_ret = default(System.String);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, _gen_error);
                __gen_ret = (System.String)Lua.lua_tostring(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// ObscuredChar in, Int32 out. The Lua integer result is narrowed by the Int32 cast.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp2397(CodeStage.AntiCheat.ObscuredTypes.ObscuredChar p0)
        {
            System.Int32 __gen_ret = default(System.Int32);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                __gen_ret = (System.Int32)Lua.xlua_tointeger(L, _gen_error + 1);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// Char in, ObscuredChar out. The argument is pushed as its integer code, and the result is
        /// converted by translator.Get.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredChar __Gen_Delegate_Imp2398(System.Char p0)
        {
            CodeStage.AntiCheat.ObscuredTypes.ObscuredChar __gen_ret = default(CodeStage.AntiCheat.ObscuredTypes.ObscuredChar);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                Lua.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                translator.Get(L, _gen_error + 1, out __gen_ret);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// ObscuredChar both ways, with the translator handling the push and the read-back.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredChar __Gen_Delegate_Imp2399(CodeStage.AntiCheat.ObscuredTypes.ObscuredChar p0)
        {
            CodeStage.AntiCheat.ObscuredTypes.ObscuredChar __gen_ret = default(CodeStage.AntiCheat.ObscuredTypes.ObscuredChar);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.Push(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                translator.Get(L, _gen_error + 1, out __gen_ret);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        /// <summary>
        /// The Int64 argument is pushed with lua_pushint64 rather than the xlua_pushinteger call
        /// used for the narrower integer types in this file. No result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp2400(System.Int64 p0)
        {
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                Lua.lua_pushint64(L, p0);
                
                PCall(L, 1, 0, _gen_error);
                Lua.lua_settop(L, _gen_error - 1);
    		} 
        }
        
        /// <summary>
        /// Decimal in and out, both through the translator: PushDecimal for the argument and Get
        /// with an out Decimal for the result. No plain Lua number call is used for either side.
        /// </summary>
        public System.Decimal __Gen_Delegate_Imp2401(System.Decimal p0)
        {
            System.Decimal __gen_ret = default(System.Decimal);
		    lock (luaEnv.luaEnvLock) 
            {
		        System.IntPtr L = luaEnv.rawL;
			    int _gen_error = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                ObjectTranslator translator = luaEnv.translator;
                translator.PushDecimal(L, p0);
                
                PCall(L, 1, 1, _gen_error);
                translator.Get(L, _gen_error + 1, out __gen_ret);
                Lua.lua_settop(L, _gen_error - 1);
                return __gen_ret;
    		} 
        }
        
        
    }
}
