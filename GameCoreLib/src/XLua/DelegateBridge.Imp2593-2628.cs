/*
 * Adapts Lua functions to typed C# calls whose signatures mix obscured vectors, their raw
 * encrypted forms, Unity vectors, and plain ints, floats, strings and objects. Every method runs
 * the same sequence while holding the environment's lock. pcall_prepare places an error handler
 * and the referenced Lua function on the shared Lua stack and returns the handler's slot.
 * Arguments are then pushed left to right, and PCall runs the function with a fixed argument and
 * result count. Any single result is read from the slot just above the handler, and lua_settop
 * trims the stack back to below the handler. Because that handler slot is the only anchor between
 * these steps, the pushes, the call and the read must keep this order.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
	    
        
        /// <summary>
        /// Calls the Lua function with three arguments and expects no result. Suppose the handler
        /// lands at slot 5. The function then sits at 6, with p0, p1 and p2 at 7, 8 and 9. PCall
        /// consumes the function and its arguments, and settop(4) then removes the handler too,
        /// leaving the stack as it was before the call.
        /// </summary>
        public void __Gen_Delegate_Imp2593(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0, int p1, float p2)
        {
            // The environment is read once into a local, so the instance that is locked is the
            // same one whose state and translator are used below.
            var _luaEnv = luaEnv;
            // Holding luaEnvLock serializes use of the single Lua state, whose stack every bridge
            // method on this environment shares. The pushes, the call, the result read and the
            // stack reset all happen inside it.
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            // The returned slot index is the reference point for everything that follows. Results
            // are read at errFunc + 1 and the stack is restored to errFunc - 1.
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            // The obscured vector goes through the translator's Push overload, unlike the int and
            // float below, which use direct Lua pushes.
            translator.Push(L, p0);
                    
            // p1 is pushed as a Lua integer, so the Lua side sees 2 rather than 2.0.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
            // The float widens to a Lua number (a double) without loss; for example, 0.5f arrives
            // as 0.5.
            LuaDLL.Lua.lua_pushnumber(L, p2);
                    
                
            
            // The argument count of 3 must match the three pushes above. The result count of 0
            // discards anything the Lua function returns.
            PCall(L, 3, 0, errFunc);
            
            
            
            // Passing errFunc - 1 drops the handler as well as any leftovers, restoring the stack
            // depth seen before pcall_prepare.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one Unity Vector2 to the Lua function and converts its single result into
        /// ObscuredVector2.RawEncryptedVector2.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2.RawEncryptedVector2 __Gen_Delegate_Imp2594(UnityEngine.Vector2 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            // Vector2 uses the translator's dedicated Vector2 push rather than the Push overload
            // used for the obscured types.
            translator.PushUnityEngineVector2(L, p0);
                    
                
            
            // One argument goes in and one result is requested. Lua pads a missing return with
            // nil, so errFunc + 1 always holds a value to convert.
            PCall(L, 1, 1, errFunc);
            
            
            // After the call, the function's old slot holds the first result. It is therefore read
            // at errFunc + 1, before lua_settop removes that slot.
            CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2.RawEncryptedVector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same flow as Imp2594, with an extra int forwarded as a Lua integer. The result is still
        /// taken as a raw encrypted Vector2.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2.RawEncryptedVector2 __Gen_Delegate_Imp2595(UnityEngine.Vector2 p0, int p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.PushUnityEngineVector2(L, p0);
                    
            LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                
            
            // With two arguments the count passed to PCall grows to 2, while the result slot stays
            // at errFunc + 1.
            PCall(L, 2, 1, errFunc);
            
            
            CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2.RawEncryptedVector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends a RawEncryptedVector2 to the Lua function and reads a plain Unity Vector2 back.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp2596(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2.RawEncryptedVector2 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            // translator.Get converts the Lua value in the result slot into the out variable. This
            // must happen before lua_settop discards that value.
            UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Like Imp2596, plus an int pushed after the raw vector. Lua receives the two values in
        /// that order as its first and second parameters.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp2597(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2.RawEncryptedVector2 p0, int p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                
            
            PCall(L, 2, 1, errFunc);
            
            
            UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one ObscuredVector2 to the Lua function and ignores any return values.
        /// </summary>
        public void __Gen_Delegate_Imp2598(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            // With 0 results requested there is nothing to read, so the method goes straight to
            // trimming the stack.
            PCall(L, 1, 0, errFunc);
            
            
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Hands an ObscuredVector2 to the Lua function and reads back a RawEncryptedVector2
        /// through the translator.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2.RawEncryptedVector2 __Gen_Delegate_Imp2599(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2.RawEncryptedVector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an ObscuredVector2 and a RawEncryptedVector2, both through translator.Push, and
        /// expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp2600(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2.RawEncryptedVector2 p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            translator.Push(L, p1);
                    
                
            
            // Arguments are consumed in push order: p0 becomes the Lua function's first parameter
            // and p1 its second.
            PCall(L, 2, 0, errFunc);
            
            
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an ObscuredVector2 and converts the single result to a Unity Vector2 through the
        /// translator.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp2601(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an obscured vector and two Unity vectors, then converts the
        /// one result to bool.
        /// </summary>
        public bool __Gen_Delegate_Imp2602(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            // Both plain vectors use the dedicated Vector2 push and follow p0 in parameter order.
            translator.PushUnityEngineVector2(L, p1);
                    
            translator.PushUnityEngineVector2(L, p2);
                    
                
            
            PCall(L, 3, 1, errFunc);
            
            
            // lua_toboolean follows Lua truthiness: only nil and false give false. A returned 0 or
            // empty string therefore yields true, while a missing return, padded to nil, yields
            // false.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an ObscuredVector2 and a float and reads an int back.
        /// </summary>
        public int __Gen_Delegate_Imp2603(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0, float p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            LuaDLL.Lua.lua_pushnumber(L, p1);
                    
                
            
            PCall(L, 2, 1, errFunc);
            
            
            
                        
            // The result is read directly as an integer from the result slot, without going
            // through the translator.
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument form of Imp2603: only the ObscuredVector2 is pushed, and the int result
        /// is read from errFunc + 1.
        /// </summary>
        public int __Gen_Delegate_Imp2604(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            
                        
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an ObscuredVector2 and returns the Lua result as a C# string.
        /// </summary>
        public string __Gen_Delegate_Imp2605(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            
                        
            // lua_tostring produces a managed string from the result slot, so the returned value
            // stays usable after lua_settop drops the Lua value.
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an ObscuredVector2 plus an arbitrary object and returns the Lua result as a
        /// string.
        /// </summary>
        public string __Gen_Delegate_Imp2606(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0, object p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            // PushAny chooses how to represent p1 from its runtime type, because its static type
            // is only object.
            translator.PushAny(L, p1);
                    
                
            
            PCall(L, 2, 1, errFunc);
            
            
            
                        
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a Unity Vector2 and builds an ObscuredVector2 from the Lua function's result.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 __Gen_Delegate_Imp2607(UnityEngine.Vector2 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.PushUnityEngineVector2(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            // translator.Get produces the obscured vector from whatever the Lua function left in
            // the single result slot.
            CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an ObscuredVector2 but reads the result as a Unity Vector3. The conversion applied
        /// depends only on the declared return type.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp2608(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector2 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Starts the ObscuredVector3 methods, which follow the same shapes as the Vector2 ones
        /// with three-component types. This one returns a float.
        /// </summary>
        public float __Gen_Delegate_Imp2609(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            
            // lua_tonumber yields a double that is narrowed to float; for example, 0.1 comes back
            // as the nearest float, 0.100000001.
            float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an ObscuredVector3 and a float; no result is requested, so nothing is read before
        /// the trim.
        /// </summary>
        public void __Gen_Delegate_Imp2610(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0, float p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            LuaDLL.Lua.lua_pushnumber(L, p1);
                    
                
            
            PCall(L, 2, 0, errFunc);
            
            
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Forwards an ObscuredVector3 and an int and reads a float result.
        /// </summary>
        public float __Gen_Delegate_Imp2611(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0, int p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                
            
            PCall(L, 2, 1, errFunc);
            
            
            
            // Uses the same double-to-float narrowing as Imp2609. Under C# cast rules, values
            // beyond float range become infinity.
            float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument call with no result, using the same layout as Imp2593 but with an
        /// ObscuredVector3 first.
        /// </summary>
        public void __Gen_Delegate_Imp2612(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0, int p1, float p2)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
            LuaDLL.Lua.lua_pushnumber(L, p2);
                    
                
            
            // Three pushes match the count of 3, and the 0 means nothing is left above the handler
            // afterward.
            PCall(L, 3, 0, errFunc);
            
            
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Sends a Unity Vector3 through the dedicated Vector3 push and converts the result to
        /// RawEncryptedVector3.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3.RawEncryptedVector3 __Gen_Delegate_Imp2613(UnityEngine.Vector3 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.PushUnityEngineVector3(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3.RawEncryptedVector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes a Vector3 and an int and reads the result as RawEncryptedVector3. The int reaches
        /// Lua as an integer, not a float.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3.RawEncryptedVector3 __Gen_Delegate_Imp2614(UnityEngine.Vector3 p0, int p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.PushUnityEngineVector3(L, p0);
                    
            LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                
            
            PCall(L, 2, 1, errFunc);
            
            
            CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3.RawEncryptedVector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends a RawEncryptedVector3 and returns the converted result as a Unity Vector3.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp2615(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3.RawEncryptedVector3 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same as Imp2615, with an int pushed second.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp2616(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3.RawEncryptedVector3 p0, int p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            LuaDLL.Lua.xlua_pushinteger(L, p1);
                    
                
            
            PCall(L, 2, 1, errFunc);
            
            
            UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes a single ObscuredVector3 argument and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp2617(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            // With zero results requested, any value the Lua function returns is discarded by the
            // call itself.
            PCall(L, 1, 0, errFunc);
            
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes an ObscuredVector3 and converts the Lua result to RawEncryptedVector3.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3.RawEncryptedVector3 __Gen_Delegate_Imp2618(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3.RawEncryptedVector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two arguments, both pushed through translator.Push; nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp2619(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3.RawEncryptedVector3 p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            translator.Push(L, p1);
                    
                
            
            PCall(L, 2, 0, errFunc);
            
            
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes an ObscuredVector3 and converts the single result to a Unity Vector3.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp2620(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an obscured vector plus two Unity Vector3 values and reads the result as a Lua
        /// truth value.
        /// </summary>
        public bool __Gen_Delegate_Imp2621(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            translator.PushUnityEngineVector3(L, p1);
                    
            translator.PushUnityEngineVector3(L, p2);
                    
                
            
            PCall(L, 3, 1, errFunc);
            
            
            // As in Imp2602, any result other than nil or false converts to true.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an ObscuredVector3 and a float, and reads an int result with xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp2622(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0, float p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            LuaDLL.Lua.lua_pushnumber(L, p1);
                    
                
            
            PCall(L, 2, 1, errFunc);
            
            
            
                        
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an ObscuredVector3 plus an object and converts the result by Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp2623(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0, object p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            // p1 goes through PushAny because its static type is object.
            translator.PushAny(L, p1);
                    
                
            
            PCall(L, 2, 1, errFunc);
            
            
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one ObscuredVector3 argument and returns an integer result.
        /// </summary>
        public int __Gen_Delegate_Imp2624(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            
                        
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one ObscuredVector3 argument and returns a string, read before the stack is
        /// trimmed.
        /// </summary>
        public string __Gen_Delegate_Imp2625(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            
                        
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an ObscuredVector3 and an object, and returns the Lua result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp2626(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0, object p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            translator.PushAny(L, p1);
                    
                
            
            PCall(L, 2, 1, errFunc);
            
            
            
                        
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes a Unity Vector3 and converts the Lua result to an ObscuredVector3 through
        /// translator.Get.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 __Gen_Delegate_Imp2627(UnityEngine.Vector3 p0)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.PushUnityEngineVector3(L, p0);
                    
                
            
            PCall(L, 1, 1, errFunc);
            
            
            CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two ObscuredVector3 arguments and returns one ObscuredVector3 built from the Lua
        /// function's single result.
        /// </summary>
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 __Gen_Delegate_Imp2628(CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 p1)
        {
            var _luaEnv = luaEnv;
            lock (_luaEnv.luaEnvLock) {
            
            var L = _luaEnv.rawL;
            var translator = _luaEnv.translator;
            int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference);

            translator.Push(L, p0);
                    
            translator.Push(L, p1);
                    
                
            
            // The two pushes match the count of 2, and the one requested result replaces the
            // function at errFunc + 1.
            PCall(L, 2, 1, errFunc);
            
            
            // The result is read before lua_settop, which would otherwise remove it along with the
            // handler.
            CodeStage.AntiCheat.ObscuredTypes.ObscuredVector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
	}
}
