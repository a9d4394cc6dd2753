/*
 * Lets C# code call one Lua function, the one held by luaReference, through delegates with fixed
 * signatures. The signatures cover unsigned ints, ulongs, ushorts and a 2D vector, in both plain
 * and obscured form. Every method follows the same sequence: take the environment lock, push the
 * error handler and the function, push the arguments, call with fixed argument and result counts,
 * convert the first result to the C# return type, then cut the stack back. The methods share
 * luaEnv with its raw state and translator, errorFuncRef and luaReference, and depend on each
 * other only through that shared state and lock.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

using System;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
		/// <summary>
		/// Calls the Lua function with one obscured uint and returns its first result as a string.
		/// The steps here are the template for every method below, and only the push and read steps
		/// change with the signature.
		/// </summary>
		public string __Gen_Delegate_Imp2555(CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p0)
		{
			// Every bridge method locks the same luaEnvLock, so calls from different threads
			// cannot interleave pushes on the one shared Lua stack. The lock statement releases
			// the lock on return and on an exception.
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    // err is the stack index that pcall_prepare returns after it pushes the error
			    // handler and the function. Every later position in the method is computed from
			    // err, not from absolute indices, so the code works at any stack depth.
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    // Obscured values have no direct LuaAPI push function, so they go through the
			    // translator's typed Push overload.
			    translator.Push(L, p0);
			    // The counts must match the pushes above and the reads below: one argument was
			    // pushed and one result is read. If they differ, the result is read from the wrong
			    // slot.
			    PCall(L, 1, 1, err);
				// The first result lands at err + 1, the slot the function occupied before the
				// call. It must be read before the settop below, because settop discards it.
				string __gen_ret = LuaAPI.lua_tostring(L, err + 1);
				// Setting the top to err - 1 removes the error handler, the result and anything
				// above them, which leaves the stack as it was before pcall_prepare.
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Works like the previous method with one extra untyped argument, and PCall is told 2 so
		/// the count matches both pushes.
		/// </summary>
		public string __Gen_Delegate_Imp2556(CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p0, object p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    // Parameters declared as object have no static type to pick an overload, so they
			    // are pushed with PushAny.
			    translator.PushAny(L, p1);
			    PCall(L, 2, 1, err);
				string __gen_ret = LuaAPI.lua_tostring(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// The same single-argument call, but the result is read back as an int with xlua_tointeger
		/// instead of as a string.
		/// </summary>
		public int __Gen_Delegate_Imp2557(CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				int __gen_ret = LuaAPI.xlua_tointeger(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Three arguments are pushed in parameter order, so p0 becomes the first Lua argument and
		/// p2 the third; PCall is told 3 to match.
		/// </summary>
		public string __Gen_Delegate_Imp2558(CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p0, object p1, object p2)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    translator.PushAny(L, p1);
			    translator.PushAny(L, p2);
			    PCall(L, 3, 1, err);
				string __gen_ret = LuaAPI.lua_tostring(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// The argument is a plain uint, pushed directly with xlua_pushuint. The translator is
		/// fetched here only to convert the result.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt __Gen_Delegate_Imp2559(uint p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    LuaAPI.xlua_pushuint(L, p0);
			    PCall(L, 1, 1, err);
				// Get fills the out variable with an ObscuredUInt built from the value at err + 1,
				// and that value is returned.
				CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt __gen_ret;translator.Get(L, err + 1, out __gen_ret);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Takes an obscured uint but converts the result to the signed ObscuredInt, so the Lua
		/// value is read as a signed integer.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __Gen_Delegate_Imp2560(CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				CodeStage.AntiCheat.ObscuredTypes.ObscuredInt __gen_ret;translator.Get(L, err + 1, out __gen_ret);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Round trip of the same obscured type: one ObscuredUInt in and one out, with the
		/// translator handling both directions.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt __Gen_Delegate_Imp2561(CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt __gen_ret;translator.Get(L, err + 1, out __gen_ret);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// All values are primitive, so no translator is fetched. The delegate returns nothing, so
		/// PCall asks for zero results, and settop still runs to drop the error handler and
		/// anything the call left behind.
		/// </summary>
		public void __Gen_Delegate_Imp2562(System.UInt64 p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    // lua_pushuint64 takes the full 64-bit unsigned value, so values above
			    // long.MaxValue are not pushed as negative numbers.
			    LuaAPI.lua_pushuint64(L, p0);
			    PCall(L, 1, 0, err);
			    LuaAPI.lua_settop(L, err - 1);
			}
			
		}
		
		/// <summary>
		/// The ulong goes in and comes out through the paired lua_pushuint64 and lua_touint64
		/// calls, with no translator.
		/// </summary>
		public System.UInt64 __Gen_Delegate_Imp2563(System.UInt64 p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    LuaAPI.lua_pushuint64(L, p0);
			    PCall(L, 1, 1, err);
				System.UInt64 __gen_ret = LuaAPI.lua_touint64(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Two ulongs are pushed in parameter order. Swapping the two pushes would swap the Lua
		/// function's arguments.
		/// </summary>
		public System.UInt64 __Gen_Delegate_Imp2564(System.UInt64 p0, System.UInt64 p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    LuaAPI.lua_pushuint64(L, p0);
			    LuaAPI.lua_pushuint64(L, p1);
			    PCall(L, 2, 1, err);
				System.UInt64 __gen_ret = LuaAPI.lua_touint64(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Sends one obscured ulong through the translator and discards any result, because zero
		/// results are requested.
		/// </summary>
		public void __Gen_Delegate_Imp2565(CodeStage.AntiCheat.ObscuredTypes.ObscuredULong p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 0, err);
			    LuaAPI.lua_settop(L, err - 1);
			}
			
		}
		
		/// <summary>
		/// Pushes an obscured ulong and reads the result back as a plain ulong with lua_touint64.
		/// </summary>
		public System.UInt64 __Gen_Delegate_Imp2566(CodeStage.AntiCheat.ObscuredTypes.ObscuredULong p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				System.UInt64 __gen_ret = LuaAPI.lua_touint64(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Mixes the two push styles: the translator handles the obscured p0 and lua_pushuint64
		/// handles the plain p1. Both count toward the 2 given to PCall.
		/// </summary>
		public void __Gen_Delegate_Imp2567(CodeStage.AntiCheat.ObscuredTypes.ObscuredULong p0, System.UInt64 p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    LuaAPI.lua_pushuint64(L, p1);
			    PCall(L, 2, 0, err);
			    LuaAPI.lua_settop(L, err - 1);
			}
			
		}
		
		/// <summary>
		/// The result is read with lua_toboolean, which follows Lua truthiness: only nil and false
		/// give false. A Lua 0 or an empty string returns true.
		/// </summary>
		public bool __Gen_Delegate_Imp2568(CodeStage.AntiCheat.ObscuredTypes.ObscuredULong p0, object p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    translator.PushAny(L, p1);
			    PCall(L, 2, 1, err);
				bool __gen_ret = LuaAPI.lua_toboolean(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Pushes both obscured ulongs through the typed translator Push and converts the result to
		/// bool with Lua truthiness.
		/// </summary>
		public bool __Gen_Delegate_Imp2569(CodeStage.AntiCheat.ObscuredTypes.ObscuredULong p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredULong p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    translator.Push(L, p1);
			    PCall(L, 2, 1, err);
				bool __gen_ret = LuaAPI.lua_toboolean(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Reads the result as an int with xlua_tointeger.
		/// </summary>
		public int __Gen_Delegate_Imp2570(CodeStage.AntiCheat.ObscuredTypes.ObscuredULong p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				int __gen_ret = LuaAPI.xlua_tointeger(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Same call shape as the obscured-uint string method near the top of the class, but with
		/// an obscured ulong argument.
		/// </summary>
		public string __Gen_Delegate_Imp2571(CodeStage.AntiCheat.ObscuredTypes.ObscuredULong p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				string __gen_ret = LuaAPI.lua_tostring(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Sends an obscured ulong plus one untyped argument through PushAny, and returns the
		/// result as a string.
		/// </summary>
		public string __Gen_Delegate_Imp2572(CodeStage.AntiCheat.ObscuredTypes.ObscuredULong p0, object p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    translator.PushAny(L, p1);
			    PCall(L, 2, 1, err);
				string __gen_ret = LuaAPI.lua_tostring(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Three-argument string variant for an obscured ulong. Argument order is kept by push
		/// order.
		/// </summary>
		public string __Gen_Delegate_Imp2573(CodeStage.AntiCheat.ObscuredTypes.ObscuredULong p0, object p1, object p2)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    translator.PushAny(L, p1);
			    translator.PushAny(L, p2);
			    PCall(L, 3, 1, err);
				string __gen_ret = LuaAPI.lua_tostring(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Pushes a plain ulong directly, and the translator is used only to build the
		/// ObscuredULong result through Get.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredULong __Gen_Delegate_Imp2574(System.UInt64 p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    LuaAPI.lua_pushuint64(L, p0);
			    PCall(L, 1, 1, err);
				CodeStage.AntiCheat.ObscuredTypes.ObscuredULong __gen_ret;translator.Get(L, err + 1, out __gen_ret);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// One obscured ulong in and one out, with the translator converting in both directions.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredULong __Gen_Delegate_Imp2575(CodeStage.AntiCheat.ObscuredTypes.ObscuredULong p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				CodeStage.AntiCheat.ObscuredTypes.ObscuredULong __gen_ret;translator.Get(L, err + 1, out __gen_ret);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// The ushort is widened to int for xlua_pushinteger. Every ushort value fits, so nothing
		/// is lost on the way in.
		/// </summary>
		public void __Gen_Delegate_Imp2576(ushort p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    LuaAPI.xlua_pushinteger(L, p0);
			    PCall(L, 1, 0, err);
			    LuaAPI.lua_settop(L, err - 1);
			}
			
		}
		
		/// <summary>
		/// Sends one ushort and returns the Lua result narrowed back to a ushort.
		/// </summary>
		public ushort __Gen_Delegate_Imp2577(ushort p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    LuaAPI.xlua_pushinteger(L, p0);
			    PCall(L, 1, 1, err);
				// The cast keeps only the low 16 bits in the default unchecked context. A Lua
				// result of 70000 becomes 4464 (70000 − 65536), and -1 becomes 65535.
				ushort __gen_ret = (ushort)LuaAPI.xlua_tointeger(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Two ushorts are pushed in order, and the result is narrowed to ushort by the same 16-bit
		/// cast as the single-argument version.
		/// </summary>
		public ushort __Gen_Delegate_Imp2578(ushort p0, ushort p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    LuaAPI.xlua_pushinteger(L, p0);
			    LuaAPI.xlua_pushinteger(L, p1);
			    PCall(L, 2, 1, err);
				ushort __gen_ret = (ushort)LuaAPI.xlua_tointeger(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Sends one obscured ushort through the translator and requests no results.
		/// </summary>
		public void __Gen_Delegate_Imp2579(CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 0, err);
			    LuaAPI.lua_settop(L, err - 1);
			}
			
		}
		
		/// <summary>
		/// Pushes an obscured ushort and narrows the integer result with the same 16-bit cast
		/// described above.
		/// </summary>
		public ushort __Gen_Delegate_Imp2580(CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				ushort __gen_ret = (ushort)LuaAPI.xlua_tointeger(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// The obscured p0 goes through the translator and the plain p1 through xlua_pushinteger.
		/// Both are counted in the 2 passed to PCall.
		/// </summary>
		public void __Gen_Delegate_Imp2581(CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort p0, ushort p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    LuaAPI.xlua_pushinteger(L, p1);
			    PCall(L, 2, 0, err);
			    LuaAPI.lua_settop(L, err - 1);
			}
			
		}
		
		/// <summary>
		/// Returns Lua truthiness of the result, so any value other than nil or false yields true.
		/// </summary>
		public bool __Gen_Delegate_Imp2582(CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort p0, object p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    translator.PushAny(L, p1);
			    PCall(L, 2, 1, err);
				bool __gen_ret = LuaAPI.lua_toboolean(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Both obscured ushorts use the typed Push, and the result is read as a bool.
		/// </summary>
		public bool __Gen_Delegate_Imp2583(CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    translator.Push(L, p1);
			    PCall(L, 2, 1, err);
				bool __gen_ret = LuaAPI.lua_toboolean(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Single obscured-ushort argument, with the result returned as a string.
		/// </summary>
		public string __Gen_Delegate_Imp2584(CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				string __gen_ret = LuaAPI.lua_tostring(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Obscured ushort plus one untyped argument pushed through PushAny, with a string result.
		/// </summary>
		public string __Gen_Delegate_Imp2585(CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort p0, object p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    translator.PushAny(L, p1);
			    PCall(L, 2, 1, err);
				string __gen_ret = LuaAPI.lua_tostring(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Returns the result as an int, so no 16-bit narrowing happens here.
		/// </summary>
		public int __Gen_Delegate_Imp2586(CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				int __gen_ret = LuaAPI.xlua_tointeger(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Three-argument string variant. The two object parameters follow the obscured ushort in
		/// push order.
		/// </summary>
		public string __Gen_Delegate_Imp2587(CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort p0, object p1, object p2)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    translator.PushAny(L, p1);
			    translator.PushAny(L, p2);
			    PCall(L, 3, 1, err);
				string __gen_ret = LuaAPI.lua_tostring(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// The plain ushort is pushed as an integer. The translator is fetched only so Get can
		/// build the ObscuredUShort result.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort __Gen_Delegate_Imp2588(ushort p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    LuaAPI.xlua_pushinteger(L, p0);
			    PCall(L, 1, 1, err);
				CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort __gen_ret;translator.Get(L, err + 1, out __gen_ret);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// One obscured ushort in and one out, with translator conversion on both sides.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort __Gen_Delegate_Imp2589(CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				CodeStage.AntiCheat.ObscuredTypes.ObscuredUShort __gen_ret;translator.Get(L, err + 1, out __gen_ret);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// Pushes an obscured 2D vector and returns the result as a float.
		/// </summary>
		public float __Gen_Delegate_Imp2590(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    PCall(L, 1, 1, err);
				// lua_tonumber yields a double, and the cast to float rounds it to single
				// precision. A result of 0.1 comes back as the nearest float, not the exact
				// double.
				float __gen_ret = (float)LuaAPI.lua_tonumber(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
		/// <summary>
		/// The float p1 is widened to double for lua_pushnumber, which is exact, so Lua sees the
		/// same value. No result is requested.
		/// </summary>
		public void __Gen_Delegate_Imp2591(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0, float p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    LuaAPI.lua_pushnumber(L, p1);
			    PCall(L, 2, 0, err);
			    LuaAPI.lua_settop(L, err - 1);
			}
			
		}
		
		/// <summary>
		/// The int p1 is pushed with xlua_pushinteger after the vector. The double result is
		/// narrowed to float, as in the single-argument vector method.
		/// </summary>
		public float __Gen_Delegate_Imp2592(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0, int p1)
		{
			lock (luaEnv.luaEnvLock)
			{
			    RealStatePtr L = luaEnv.rawL;
			    int err = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
			    ObjectTranslator translator = luaEnv.translator;
			    translator.Push(L, p0);
			    LuaAPI.xlua_pushinteger(L, p1);
			    PCall(L, 2, 1, err);
				float __gen_ret = (float)LuaAPI.lua_tonumber(L, err + 1);
				LuaAPI.lua_settop(L, err - 1);
				return __gen_ret;
			}
			
		}
		
    }
}
