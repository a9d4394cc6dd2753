// Lua-bridge adapters scattered between Imp1 and Imp2549, written like the generated ones. Those up to
// Imp190 adapt the delegate types GetDelegateByType hands out; the rest are called from [Hotfix] call sites.
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls a Lua function from C# through fixed, typed signatures and returns its results as
        /// C# values. Every method follows one sequence on the Lua stack of luaEnv.rawL. It takes
        /// luaEnv.luaEnvLock, then pcall_prepare pushes the error handler from errorFuncRef and the
        /// function from luaReference. It then pushes each argument with a converter chosen by its
        /// C# type and calls PCall with fixed argument and result counts. Finally it reads any
        /// results from the slots just above the handler and sets the stack top back below the
        /// handler. The reads must come before that final lua_settop, because trimming the stack
        /// discards the results.
        /// </summary>
        public void __Gen_Delegate_Imp1(string p0)
        {
            // Every adapter in this class locks the same luaEnv.luaEnvLock, so two threads can
            // never interleave their pushes and pops on the one shared Lua state; the reads and
            // the final trim all happen while the lock is held.
            lock (luaEnv.luaEnvLock)
            {
                // L and translator are read from luaEnv on every call, so the adapter always works
                // on the state and translator luaEnv holds at that moment.
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                // pcall_prepare pushes the handler and then the function, and err_func is the
                // handler's slot, with the function directly above it. Example: with 3 slots
                // already in use, the handler lands at 4, the function at 5, err_func is 4, and p0
                // is pushed to slot 6.
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // Strings take PushAny throughout this file, as do object, arrays and IntPtr; the
                // translator picks the Lua form from the runtime value.
                translator.PushAny(L, p0);
                
                // The 1 tells PCall how many argument slots sit above the function, and the 0 asks
                // for no results, so nothing is read back afterwards.
                PCall(L, 1, 0, err_func);
                
                // Setting the top to err_func - 1 removes the handler and anything the call left
                // behind. In the example above the top returns to 3, the height before
                // pcall_prepare. Without this, every call would leave at least the handler slot on
                // the stack.
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp2(UnityEngine.Material p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // Class-typed arguments such as this one go through the translator's Push, unlike
                // strings and object, which use PushAny.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public int __Gen_Delegate_Imp3(System.IntPtr p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                // One result is requested. Lua pads a missing return value with nil, so slot
                // err_func + 1 is always filled when it is read.
                PCall(L, 1, 1, err_func);
                
                // The result sits where the function was before the call: with err_func at 4 it is
                // at 5. It is read before lua_settop on the next line because trimming the stack
                // discards it.
                int __gen_ret = LuaAPI.xlua_tointeger(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public bool __Gen_Delegate_Imp4(System.IntPtr p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // The int goes through xlua_pushinteger, so Lua receives an integer rather than a
                // boxed value.
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                // lua_toboolean applies Lua truthiness: only nil and false become false. A Lua
                // return of 0 therefore yields true here.
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public object __Gen_Delegate_Imp5(System.IntPtr p0, int p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // p2 has static type object, so PushAny decides its Lua form from the runtime
                // type. The int p1 between the two PushAny calls still uses the integer pusher.
                translator.PushAny(L, p2);
                
                PCall(L, 3, 1, err_func);
                
                // GetObject is asked for typeof(object), which accepts any Lua value. The cast
                // only restates the declared type.
                object __gen_ret = (object)translator.GetObject(L, err_func + 1, typeof(object));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public byte[] __Gen_Delegate_Imp6(ref string p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // p0 is pushed by value. Lua has no reference parameters, so the updated string
                // has to come back as a second result.
                translator.PushAny(L, p0);
                
                // Two results are requested. The first becomes the byte[] return value and the
                // second the new p0. With err_func at 4 they land at 5 and 6.
                PCall(L, 1, 2, err_func);
                
                // The second result overwrites the caller's ref string. If the Lua function
                // returns only one value, Lua pads the second slot with nil, and that nil is what
                // gets converted here.
                p0 = LuaAPI.lua_tostring(L, err_func + 2);
                // The first result is read as raw bytes. Both reads happen before the stack is
                // trimmed, so their order does not matter.
                byte[] __gen_ret = LuaAPI.lua_tobytes(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp7()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                // With no arguments, only the handler and the function are on the stack, and PCall
                // gets 0 for both counts.
                PCall(L, 0, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp8(UnityEngine.Texture2D p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The texture goes through Push like the other Unity objects in this file.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp9(RenderHeads.Media.AVProVideo.StreamParser p0, RenderHeads.Media.AVProVideo.StreamParserEvent.EventType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // Both the object and the enum use Push; the enum does not go through
                // xlua_pushinteger, so it takes the translator's general conversion.
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                // The count 2 must match the number of pushes; a larger count would make PCall
                // take the function's own slot, or the handler's, as an argument.
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp10(RenderHeads.Media.AVProVideo.MediaPlayer p0, RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType p1, RenderHeads.Media.AVProVideo.ErrorCode p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);
                // The three arguments reach the Lua function in push order, p0 first, regardless
                // of which converter pushed each one.
                translator.Push(L, p2);
                
                // Three arguments and no results: the stack holds the handler, the function and
                // three values, so the top is err_func + 4 just before the call.
                PCall(L, 3, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp11(CameraPathControlPoint p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // Single class-typed argument, handed over through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp12(float p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // lua_pushnumber widens the float to a Lua number, which is a double. 0.1f arrives
                // as about 0.100000001490116, because the widening keeps the float's binary value
                // exactly.
                LuaAPI.lua_pushnumber(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp13(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The int is pushed as a Lua integer, not as a number, so Lua-side integer checks
                // see it as one.
                LuaAPI.xlua_pushinteger(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public bool __Gen_Delegate_Imp14()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                // No arguments and one result: the result lands where the function was, at
                // err_func + 1.
                PCall(L, 0, 1, err_func);
                
                // A Lua function that ends without a return statement leaves the padded nil here,
                // which reads as false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp15(System.EventArgs p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The event-args object is pushed through Push like other class types.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp16(UnityEngine.GameObject p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // A null GameObject still takes one argument slot; the count passed to PCall stays
                // 1.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp17(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode p0, string p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The first argument is an enum and uses Push; the string and int that follow use
                // PushAny and the integer pusher.
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // All three pushes count toward the 3, whichever converter made them.
                PCall(L, 3, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp18(int[] p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The int array goes through PushAny, like every array parameter in this file,
                // while its companion int uses the integer pusher.
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp19(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The lone enum argument goes through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp20(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode p0, string p1, string p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                // Both strings use PushAny, so a null string is still pushed and still counts as
                // one of the three arguments.
                translator.PushAny(L, p2);
                
                PCall(L, 3, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp21(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // Enum then string, two arguments.
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp22(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode p0, int p1, string p2, string p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                // Four pushes and a count of 4; the int at position two is pushed as an integer,
                // and the two strings after it through PushAny.
                translator.PushAny(L, p3);
                
                PCall(L, 4, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp23(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode p0, string p1, int p2, gcloud_voice.GCloudVoiceRole p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                // The trailing enum parameter is pushed with Push, the same way as the leading
                // one.
                translator.Push(L, p3);
                
                PCall(L, 4, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp24(string p0, uint[] p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // The uint array goes through PushAny; the plain uint parameters near the end of
                // this file use xlua_pushuint instead.
                translator.PushAny(L, p1);
                // The trailing int uses the integer pusher, which makes three arguments in all.
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp25(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // Enum followed by a string, two arguments and no results.
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp27(int p0, HKSpellDefine.SpellStageType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                // The enum comes second here, after an int pushed as a Lua integer.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp28(table_item_model p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The table-row object goes through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp30(bool p0, System.Collections.Generic.List<HKServerInfo> p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // lua_pushboolean gives Lua a real boolean, so the Lua side can test it directly
                // with no conversion.
                LuaAPI.lua_pushboolean(L, p0);
                // The generic list goes through Push like other class types.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp34(bool p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The single bool argument is pushed as a Lua boolean.
                LuaAPI.lua_pushboolean(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp36(HKSpriteL p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // One class-typed argument, through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp37(int p0, table_plot_dialogdata p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                // An int followed by a table-row object, two arguments.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp38(UnityEngine.WWW p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // The string after the request object goes through PushAny; the two pushes make
                // the 2 passed to PCall.
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp39(UnityEngine.AssetBundle p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // Asset bundle then string; the count of 2 matches the two pushes.
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp40(byte[] p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The byte array and the string both use PushAny.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp41(UnityEngine.Texture2D p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // Texture then string: two different converters feed two argument slots.
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp42(string p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // Both strings use PushAny; neither returns a value.
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp43(byte[] p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The byte array alone goes through PushAny.
                translator.PushAny(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp44(UnityEngine.AssetBundle p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // One asset-bundle argument, through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp46(System.Collections.Generic.List<UnityEngine.Vector3> p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The list of vectors goes through Push like any other class instance.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp47(string p0, float p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                // Both floats are widened to Lua numbers; the string before them uses PushAny.
                LuaAPI.lua_pushnumber(L, p2);
                
                PCall(L, 3, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp49(string p0, float p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                // Vector3 goes through the translator's dedicated PushUnityEngineVector3 instead
                // of the generic Push.
                translator.PushUnityEngineVector3(L, p2);
                
                PCall(L, 3, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp50(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // A static object parameter, so PushAny decides its Lua form from the runtime
                // value.
                translator.PushAny(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp53(Joystick p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The joystick object goes through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp54(bool p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushboolean(L, p0);
                // The bool is pushed as a Lua boolean and the object after it through PushAny.
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp60(bool p0, HKUIGameNoticeTypeListModel p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushboolean(L, p0);
                // Bool then model object, two arguments.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp61(int p0, System.Action p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                // The Action delegate is pushed through Push, like other class-typed arguments.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp62(System.Action p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // Here the delegate comes first and the string second; the argument order follows
                // the C# signature.
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp63(HKPlayerL p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // One player object, through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp64(System.IAsyncResult p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The async-result object goes through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp65(MovingJoystick p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // A single class-typed argument, pushed through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp66(Gesture p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The gesture object is pushed through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp67(Com.EpixCode.Util.Events.EpixEvents.EventObject p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The nested event object type is pushed through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public LitJson.IJsonWrapper __Gen_Delegate_Imp68()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                
                // No arguments and one result, read back as an interface type.
                PCall(L, 0, 1, err_func);
                
                // GetObject is asked for the interface type, and the cast matches that request.
                // The value is read before lua_settop, which would discard it.
                LitJson.IJsonWrapper __gen_ret = (LitJson.IJsonWrapper)translator.GetObject(L, err_func + 1, typeof(LitJson.IJsonWrapper));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp70(jaldatec.events.BaseEvent p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The event argument goes through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public bool __Gen_Delegate_Imp74(jaldatec.system.Activity p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                // One result, read as a bool by Lua truthiness.
                PCall(L, 1, 1, err_func);
                
                // A Lua return of 0 reads as true here, not false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp75(System.IntPtr p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // IntPtr takes PushAny, as in the int-returning adapter near the top of the file;
                // this version discards any result.
                translator.PushAny(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public XLua.LuaBase __Gen_Delegate_Imp76(int p0, XLua.LuaEnv p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                // The environment object is itself pushed as a class-typed argument, after the
                // int.
                translator.Push(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                // The result is requested as LuaBase through GetObject and read before the stack
                // is trimmed.
                XLua.LuaBase __gen_ret = (XLua.LuaBase)translator.GetObject(L, err_func + 1, typeof(XLua.LuaBase));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp77(XLua.LuaEnv p0, XLua.ObjectTranslator p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // The environment and the translator are both pushed through Push, two arguments.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public bool __Gen_Delegate_Imp78(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // object goes through PushAny; the bool result that follows uses Lua truthiness.
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                // Only nil or false from Lua gives false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp79(HKSpriteL p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // Class object first, then an int pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp80(bool p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.lua_pushboolean(L, p0);
                // Bool then int, both through primitive pushers, so this adapter never touches
                // translator.
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp83(NewTriggerBase p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // The trigger object goes through Push and the string after it through PushAny.
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp84(UnityEngine.GameObject p0, System.Action p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // GameObject and Action, both through Push.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp95(HKChatSmileItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // A single class-typed argument.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp115(int p0, table_guild_up p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                // An int and a table row, pushed in signature order.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp120(GuildMercenDonationItemModel p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // One model object, through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp147(table_item_composite p0, int p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // Three converters in one call: Push, then the integer pusher, then the boolean
                // pusher, for a count of 3.
                LuaAPI.lua_pushboolean(L, p2);
                
                PCall(L, 3, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp148(HKMergeGradeTab p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // One class-typed argument.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp165(HKUITishengItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // One class-typed argument, no result.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public int __Gen_Delegate_Imp176(UnityEngine.Transform p0, UnityEngine.Transform p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // Two Transform arguments go in and one integer comes out; the result is read at
                // err_func + 1 before the trim.
                translator.Push(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                // xlua_tointeger converts the Lua result to int. A missing return reaches this
                // read as the padded nil.
                int __gen_ret = LuaAPI.xlua_tointeger(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp177(UnityEngine.GameObject p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // Both ints use the integer pusher after the GameObject.
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public byte[] __Gen_Delegate_Imp178(string p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The string input goes through PushAny.
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                // The single result is read as bytes, the same reader used for the first result of
                // the ref-string adapter above.
                byte[] __gen_ret = LuaAPI.lua_tobytes(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp179(UIWidget p0, int p1, System.Collections.Generic.List<UnityEngine.Vector3> p2, System.Collections.Generic.List<UnityEngine.Vector2> p3, System.Collections.Generic.List<UnityEngine.Color> p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.Push(L, p2);
                translator.Push(L, p3);
                // Five pushes: the widget, an int, and three lists, which all go through Push.
                translator.Push(L, p4);
                
                // The count 5 covers every slot from err_func + 2 up to the top.
                PCall(L, 5, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public bool __Gen_Delegate_Imp180(UnityEngine.Vector3 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The Vector3 argument uses its dedicated pusher.
                translator.PushUnityEngineVector3(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                // The bool result follows Lua truthiness.
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp181(UnityEngine.GameObject p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // The GameObject goes through Push and the bool through lua_pushboolean.
                LuaAPI.lua_pushboolean(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp182(UnityEngine.GameObject p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // The float is widened to a Lua number.
                LuaAPI.lua_pushnumber(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp183(UnityEngine.GameObject p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // Vector2 has its own dedicated pusher, parallel to the Vector3 one.
                translator.PushUnityEngineVector2(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp184(UnityEngine.GameObject p0, UnityEngine.GameObject p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // Two GameObjects, both through Push.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp185(UnityEngine.GameObject p0, UnityEngine.KeyCode p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                // The KeyCode enum goes through Push, not the integer pusher.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public bool __Gen_Delegate_Imp186(UnityEngine.KeyCode p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // Single enum in, bool out.
                translator.Push(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                // The Lua result is judged by truthiness, so nil and false give false and
                // everything else gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public float __Gen_Delegate_Imp187(string p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The string input goes through PushAny.
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                // lua_tonumber returns a double, and the cast narrows it to the nearest float: 0.1
                // becomes 0.1f, and values beyond float range become infinity.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp188(UnityEngine.Vector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // A lone Vector2, through its dedicated pusher.
                translator.PushUnityEngineVector2(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public char __Gen_Delegate_Imp189(string p0, int p1, char p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // The char converts implicitly to int and is pushed as a Lua integer, so 'A'
                // reaches Lua as 65.
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 1, err_func);
                
                // The integer result is cast back to char, so a Lua return of 66 yields 'B'. The
                // cast keeps only the low 16 bits, so 65601 also yields 'A'.
                char __gen_ret = (char)LuaAPI.xlua_tointeger(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp190(UIPanel p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The panel object goes through Push.
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public void __Gen_Delegate_Imp191(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // Two static object parameters, both through PushAny.
                translator.PushAny(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public System.Collections.IEnumerator __Gen_Delegate_Imp198(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                // One result, converted to an enumerator type.
                PCall(L, 1, 1, err_func);
                
                // GetObject is asked for the IEnumerator type and the cast matches. The value is
                // taken before lua_settop clears the slot.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, err_func + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public string __Gen_Delegate_Imp203(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                // A single result is read as a string.
                PCall(L, 1, 1, err_func);
                
                // lua_tostring converts the value at err_func + 1; a missing return reaches it as
                // the padded nil.
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp214(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // An object through PushAny, then a bool through lua_pushboolean.
                LuaAPI.lua_pushboolean(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public float __Gen_Delegate_Imp222(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                // The double from lua_tonumber is narrowed to float, as in the float-returning
                // string adapter above.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public long __Gen_Delegate_Imp244(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                // One result, read as a 64-bit integer.
                PCall(L, 1, 1, err_func);
                
                // lua_toint64 reads the result as a long instead of going through lua_tonumber's
                // double. A double cannot hold every long exactly; 2^53 + 1 is the first value it
                // loses.
                long __gen_ret = LuaAPI.lua_toint64(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp254(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // object then int, two arguments, no result.
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public int __Gen_Delegate_Imp263(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                // The result is read as int through xlua_tointeger.
                int __gen_ret = LuaAPI.xlua_tointeger(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public string __Gen_Delegate_Imp271(string p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // The string through PushAny and the int through the integer pusher; the string
                // result is read back after the call.
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                // The returned string is read from the slot the function occupied.
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp292(object p0, long p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // The long goes through lua_pushint64, so values beyond 2^53 keep all their bits.
                LuaAPI.lua_pushint64(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public int __Gen_Delegate_Imp294(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                // An int result comes from a call with two arguments.
                int __gen_ret = LuaAPI.xlua_tointeger(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp295(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // Two ints after an object, three arguments in all.
                LuaAPI.xlua_pushinteger(L, p2);
                
                PCall(L, 3, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public string __Gen_Delegate_Imp371(string p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                // Two strings in, one string out.
                string __gen_ret = LuaAPI.lua_tostring(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public double __Gen_Delegate_Imp512(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                // No cast is needed: lua_tonumber's double is returned as is, with full precision.
                double __gen_ret = LuaAPI.lua_tonumber(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public HKRechargeFirstPosition __Gen_Delegate_Imp2233(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                // GetObject is asked for this game-specific type, and the cast matches that
                // request.
                HKRechargeFirstPosition __gen_ret = (HKRechargeFirstPosition)translator.GetObject(L, err_func + 1, typeof(HKRechargeFirstPosition));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public HKRechargeFirstScale __Gen_Delegate_Imp2234(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                PCall(L, 1, 1, err_func);
                
                // Same pattern with one argument: the result is fetched by type and cast before
                // the stack is trimmed.
                HKRechargeFirstScale __gen_ret = (HKRechargeFirstScale)translator.GetObject(L, err_func + 1, typeof(HKRechargeFirstScale));
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp2548(uint p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The uint goes through xlua_pushuint, so values above int.MaxValue, such as
                // 3000000000, are never passed through a signed int.
                LuaAPI.xlua_pushuint(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        public uint __Gen_Delegate_Imp2549(uint p0, uint p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushuint(L, p0);
                // Both uints use the unsigned pusher, making two arguments.
                LuaAPI.xlua_pushuint(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                // xlua_touint reads the result back as an unsigned value and returns it as a uint.
                uint __gen_ret = LuaAPI.xlua_touint(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
            }
}
