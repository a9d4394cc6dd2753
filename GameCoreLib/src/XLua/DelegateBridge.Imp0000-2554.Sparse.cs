// Lua-bridge adapters scattered between Imp0 and Imp2554, written like the generated ones. Those up to
// Imp175 adapt the delegate types GetDelegateByType hands out; the rest are called from [Hotfix] call sites.
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Adapts a Lua handler that takes one IEventObject and returns nothing. Every method in
        /// this class part repeats the same sequence: lock, prepare, push, call and trim. Any
        /// change to that sequence has to be made in each method alike, or their stack handling
        /// would no longer balance.
        /// </summary>
        public void __Gen_Delegate_Imp0(IEventObject p0)
        {
            // The lock covers the whole call, including the time the Lua function runs, because
            // the Lua state belongs to the whole environment and must not be entered from two
            // threads at once. C# locks are reentrant on one thread, so Lua code that calls back
            // into another bridge method on the same thread does not deadlock.
            lock (luaEnv.luaEnvLock)
            {
                // L and translator are read inside the lock, so the whole sequence uses the state
                // and translator of the environment whose lock is held.
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                // pcall_prepare fetches the error handler and then the Lua function this bridge
                // wraps from the registry, pushes both, and returns the handler's index. For
                // example, with 3 values already on the stack, the handler lands at 4, the
                // function at 5, and err_func is 4.
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // Arguments go on after the function, in parameter order; in the example p0 lands
                // at 6, which is err_func + 2.
                translator.Push(L, p0);
                
                // The argument count must equal the number of values pushed since pcall_prepare,
                // or Lua would treat the wrong slot as the function. With 0 results requested, Lua
                // pops the function and argument and drops whatever the handler returns, which
                // leaves the top at err_func, 4 in the example.
                PCall(L, 1, 0, err_func);
                
                // Trimming to err_func - 1 also removes the handler slot and restores the stack to
                // its size before the call, 3 in the example. Without it, every call would leave
                // one stale slot behind and the stack would keep growing.
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKBuffL handler with one argument and no result. Peak stack use is three slots above the
        /// caller's top (handler, function and p0), and only the handler is left once PCall
        /// returns.
        /// </summary>
        public void __Gen_Delegate_Imp26(HKBuffL p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Three arguments, so PCall gets 3. The function sits at err_func + 1 and the arguments at
        /// err_func + 2 through err_func + 4. A Lua handler that returns values still gets nothing
        /// back here, since 0 results are requested.
        /// </summary>
        public void __Gen_Delegate_Imp29(bool p0, ServerBackInfo p1, System.Collections.Generic.List<HKAreaInfo> p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The flag is pushed as a native Lua boolean rather than through the translator,
                // so Lua receives true or false directly. Push order fixes parameter order: the
                // flag first, ServerBackInfo second, the list third.
                LuaAPI.lua_pushboolean(L, p0);
                translator.Push(L, p1);
                // Swapping two of these pushes would still compile, but the Lua handler would
                // receive its parameters shifted, so the order must follow the C# signature
                // exactly.
                translator.Push(L, p2);
                
                PCall(L, 3, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// The enum goes through translator.Push instead of being cast and pushed as an integer, so
        /// the translator, not this method, decides the form Lua sees for it.
        /// </summary>
        public void __Gen_Delegate_Imp35(HKGQBranchTaskTriggerBase.GQBranchTaskFinishType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Handler adapter for HKChangeShaderBase; because the parameter is a base type, instances
        /// of any derived class pass through this same method.
        /// </summary>
        public void __Gen_Delegate_Imp45(HKChangeShaderBase p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Two object arguments, the GameObject first and the EffectUnit second, so PCall is given
        /// 2 and the Lua handler receives them in that order.
        /// </summary>
        public void __Gen_Delegate_Imp48(UnityEngine.GameObject p0, EffectUnit p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// An int followed by a WindowModel. The int skips the translator and is pushed directly as
        /// a Lua integer, while the model needs the translator; each push simply appends one slot.
        /// </summary>
        public void __Gen_Delegate_Imp51(int p0, WindowModel p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The int is pushed first, so a handler written as function(a, b) gets it as a;
                // for p0 = 7 the Lua side sees the integer 7.
                LuaAPI.xlua_pushinteger(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIWindowBase handler; the argument sits at err_func + 2 during the call and leaves the
        /// stack together with the function once PCall returns.
        /// </summary>
        public void __Gen_Delegate_Imp52(HKUIWindowBase p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// One HKUIAchieveTipsItem argument and no result. Since nothing is read back, err_func
        /// serves only as PCall's handler index and as the anchor for the final trim.
        /// </summary>
        public void __Gen_Delegate_Imp55(HKUIAchieveTipsItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Unlike the void adapter for HKForgeEquipItem further down, this one asks Lua for one
        /// result and returns it as a bool. That is why two callback shapes over the same parameter
        /// type need separate methods.
        /// </summary>
        public bool __Gen_Delegate_Imp56(HKForgeEquipItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                // Asking for exactly 1 result makes Lua pad with nil or drop extras, so the result
                // slot always exists; a handler that returns nothing leaves nil there.
                PCall(L, 1, 1, err_func);
                
                // The result has replaced the function and argument, so it sits directly above the
                // handler at err_func + 1, for example at 5 when err_func is 4. lua_toboolean
                // follows Lua truth rules: nil and false give false, and every other value, 0
                // included, gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                // The result has to be copied out before this trim, because setting the top to
                // err_func - 1 discards it along with the handler.
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Handler for jaldatec.events.EntityEvent; the qualified name only resolves the type, and
        /// the bridging is the usual one-argument, no-result sequence.
        /// </summary>
        public void __Gen_Delegate_Imp69(jaldatec.events.EntityEvent p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Adapter for jaldatec.system.Timer. A call arriving from a thread other than the one
        /// currently running Lua blocks on the lock until that Lua call has finished.
        /// </summary>
        public void __Gen_Delegate_Imp72(jaldatec.system.Timer p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Same body as the Timer adapter above but with TimerEvent as the parameter; each distinct
        /// parameter list needs its own adapter, hence a separate method.
        /// </summary>
        public void __Gen_Delegate_Imp73(jaldatec.events.TimerEvent p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKTrapBase handler. No value is returned, so whatever the Lua side decides can only
        /// reach C# through objects it changes, such as the argument itself.
        /// </summary>
        public void __Gen_Delegate_Imp81(HKTrapBase p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKMonsterQunPlay handler; the sequence touches only the slots it pushed, so values the
        /// caller had on the Lua stack below err_func are left as they were.
        /// </summary>
        public void __Gen_Delegate_Imp82(HKMonsterQunPlay p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIMenuItem handler; like the list-item adapters that follow, it differs from its
        /// neighbours only in the item type pushed at err_func + 2.
        /// </summary>
        public void __Gen_Delegate_Imp85(HKUIMenuItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIAchieveTypeItem handler. Because 0 results are requested, a Lua handler returning,
        /// say, true and a number has both values discarded by Lua before control comes back.
        /// </summary>
        public void __Gen_Delegate_Imp86(HKUIAchieveTypeItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// BaseListItem handler; the parameter is declared as the base item type, so any derived
        /// list item the caller passes reaches Lua through this method.
        /// </summary>
        public void __Gen_Delegate_Imp88(BaseListItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKActivityTab handler; the push goes through the translator of the same environment
        /// whose lock is held.
        /// </summary>
        public void __Gen_Delegate_Imp89(HKActivityTab p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKSimpleTimer handler. Nothing here reads the timer's state; the object is passed to Lua
        /// as is, and the Lua function decides what to do with it.
        /// </summary>
        public void __Gen_Delegate_Imp90(HKSimpleTimer p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKCarnivalItem handler; err_func - 1 equals the stack top before pcall_prepare ran,
        /// which is why trimming to it restores the caller's stack exactly.
        /// </summary>
        public void __Gen_Delegate_Imp92(HKCarnivalItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKCarnivalTab handler; the Lua function that runs is the one referenced by luaReference
        /// on this bridge instance, so each instance calls its own function.
        /// </summary>
        public void __Gen_Delegate_Imp93(HKCarnivalTab p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKChatBubbleItem handler; errorFuncRef is pushed below the function so that PCall can be
        /// handed its index as the error handler for anything raised inside the Lua function.
        /// </summary>
        public void __Gen_Delegate_Imp94(HKChatBubbleItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKQuickTalkItem handler; with one argument the call takes two slots off the stack,
        /// function and p0, leaving only the handler for the trim to remove.
        /// </summary>
        public void __Gen_Delegate_Imp96(HKQuickTalkItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUITeamRechargeTabItem handler. For a caller top of 0, the handler is at 1, the
        /// function at 2 and p0 at 3, and the trim sets the top back to 0.
        /// </summary>
        public void __Gen_Delegate_Imp98(HKUITeamRechargeTabItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKDestinyItem handler; being public, taking one HKDestinyItem and returning void lets it
        /// match a one-parameter, no-result callback over that type.
        /// </summary>
        public void __Gen_Delegate_Imp99(HKDestinyItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIFaguanIconItem handler; the argument is pushed with translator.Push, the route used
        /// here for every parameter not declared as plain object, which goes through PushAny
        /// instead.
        /// </summary>
        public void __Gen_Delegate_Imp100(HKUIFaguanIconItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKFashionSuitItem handler; the lock is released when the block exits, whether normally
        /// after the trim or through an exception, since lock expands to try and finally.
        /// </summary>
        public void __Gen_Delegate_Imp101(HKFashionSuitItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKItemFace handler; the single pushed value is p0 and PCall is told 1, keeping the
        /// argument count and the pushes in step.
        /// </summary>
        public void __Gen_Delegate_Imp102(HKItemFace p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKFashionTypeTab handler; control returns to the caller only after PCall comes back, so
        /// the Lua function has finished by the time this method returns.
        /// </summary>
        public void __Gen_Delegate_Imp103(HKFashionTypeTab p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Void counterpart of the bool-returning HKForgeEquipItem adapter earlier: the same
        /// argument, but 0 results are requested and nothing is read from err_func + 1.
        /// </summary>
        public void __Gen_Delegate_Imp104(HKForgeEquipItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKGemSlot handler; all stack positions are derived from err_func, so the method works
        /// whatever the caller already had on the stack.
        /// </summary>
        public void __Gen_Delegate_Imp106(HKGemSlot p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKMaterialItem handler; after PCall the top equals err_func, so the trim to err_func - 1
        /// removes exactly one slot, the handler.
        /// </summary>
        public void __Gen_Delegate_Imp107(HKMaterialItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Handler for GameCoreLib.HKRefineSingleProperty; the namespace prefix is how the type is
        /// reached from here, and the call follows the one-argument, no-result sequence.
        /// </summary>
        public void __Gen_Delegate_Imp108(GameCoreLib.HKRefineSingleProperty p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKShenLianLevelItem handler; L is a raw pointer to the Lua state, read from luaEnv on
        /// every call rather than kept in a field on the bridge.
        /// </summary>
        public void __Gen_Delegate_Imp109(HKShenLianLevelItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKFriendItem handler; the friend item is the only value crossing into Lua, and it is
        /// consumed by PCall together with the function.
        /// </summary>
        public void __Gen_Delegate_Imp110(HKFriendItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// ShopItemModel handler; model objects and UI items take the same translator path, and the
        /// bridge does not tell them apart.
        /// </summary>
        public void __Gen_Delegate_Imp112(ShopItemModel p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIGuildBossRewardManageItem plus an int. The item is pushed through the translator
        /// first and the int directly as a Lua integer second, so PCall gets 2; for p1 = 3, the Lua
        /// handler's second parameter is 3.
        /// </summary>
        public void __Gen_Delegate_Imp113(HKUIGuildBossRewardManageItem p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Single-argument sibling of the adapter above, for the same item type; the two are
        /// distinct methods because their parameter lists differ by the int.
        /// </summary>
        public void __Gen_Delegate_Imp114(HKUIGuildBossRewardManageItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// GuildManageItemModel handler; with one argument and zero results, only the handler
        /// remains above the caller's values after PCall.
        /// </summary>
        public void __Gen_Delegate_Imp116(GuildManageItemModel p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIGuildApplicationItemModel handler. err_func is a local, so nested bridge calls made
        /// from inside the Lua function on this thread each keep their own index and trim only
        /// their own slots.
        /// </summary>
        public void __Gen_Delegate_Imp117(HKUIGuildApplicationItemModel p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKGuildHallItem handler; the pushed item is the first and only parameter the Lua
        /// function receives.
        /// </summary>
        public void __Gen_Delegate_Imp118(HKGuildHallItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIGuildMainItem handler; nothing after PCall depends on what the Lua function did, so
        /// the trim is the only step between the call and the release of the lock.
        /// </summary>
        public void __Gen_Delegate_Imp119(HKUIGuildMainItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKGuildRedEnvelopeItem handler. With a caller top of 5, the handler goes to 6, the
        /// function to 7 and p0 to 8, and the trim resets the top to 5.
        /// </summary>
        public void __Gen_Delegate_Imp121(HKGuildRedEnvelopeItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKGuildTechItem handler; pcall_prepare has to run before the argument push, because the
        /// function must sit below its arguments for PCall to find it.
        /// </summary>
        public void __Gen_Delegate_Imp122(HKGuildTechItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKHeFuAddUpItem handler; the argument count 1 and result count 0 are constants that
        /// match the single parameter and the void return.
        /// </summary>
        public void __Gen_Delegate_Imp123(HKHeFuAddUpItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIPeeragIconItem handler; exactly one value is pushed, so if the Lua function declares
        /// more parameters, the extra ones are nil.
        /// </summary>
        public void __Gen_Delegate_Imp124(HKUIPeeragIconItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIHuntKillRankTypeItem handler; the tab item is passed as the object itself, not as an
        /// index or id.
        /// </summary>
        public void __Gen_Delegate_Imp125(HKUIHuntKillRankTypeItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// GameCoreLib.HKUIGetWayItem handler; as with the other qualified names here, the prefix
        /// only resolves the type.
        /// </summary>
        public void __Gen_Delegate_Imp127(GameCoreLib.HKUIGetWayItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKLadderItem handler; pcall_prepare pushes values read from registry entries, so
        /// trimming them off the stack leaves those entries in place for the next call.
        /// </summary>
        public void __Gen_Delegate_Imp128(HKLadderItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKLadderScoreRewardItem handler; if the Lua function returns more values than requested,
        /// the surplus is dropped, since Lua adjusts results to the count of 0 given here.
        /// </summary>
        public void __Gen_Delegate_Imp129(HKLadderScoreRewardItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKHeroData handler; the lock is taken before anything touches L, so no stack work
        /// happens outside it.
        /// </summary>
        public void __Gen_Delegate_Imp130(HKHeroData p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKLockTargetItem handler; PCall is handed err_func as its handler index, and that slot
        /// still holds the error handler because nothing is pushed below it.
        /// </summary>
        public void __Gen_Delegate_Imp131(HKLockTargetItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKTreaSureItem handler; every call fetches the function from the registry again through
        /// pcall_prepare, so the bridge keeps no Lua value on the stack between calls.
        /// </summary>
        public void __Gen_Delegate_Imp132(HKTreaSureItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIMallCountDownItem handler; each invocation pays for the lock, two registry reads and
        /// one protected call, since nothing is cached across calls.
        /// </summary>
        public void __Gen_Delegate_Imp133(HKUIMallCountDownItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIMallHotItem handler: one argument in, nothing out.
        /// </summary>
        public void __Gen_Delegate_Imp134(HKUIMallHotItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIMallManageItem handler; the push and the count handed to PCall stay in step: one
        /// push, argument count 1.
        /// </summary>
        public void __Gen_Delegate_Imp135(HKUIMallManageItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIMallNornalItem handler; the type name is taken as written, and the method follows
        /// the one-argument sequence without variation.
        /// </summary>
        public void __Gen_Delegate_Imp136(HKUIMallNornalItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKMenuButtonControl handler; control objects are pushed the same way as item objects, so
        /// Lua receives whatever the translator produces for this type.
        /// </summary>
        public void __Gen_Delegate_Imp137(HKMenuButtonControl p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKMercenAndItemShow handler; after the trim the stack is exactly as it was before the
        /// lock was taken, so repeated calls leave no trace on it.
        /// </summary>
        public void __Gen_Delegate_Imp138(HKMercenAndItemShow p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKMercenRecruitTenItem handler; the item is the function's only argument and stays at
        /// err_func + 2 until PCall consumes it.
        /// </summary>
        public void __Gen_Delegate_Imp141(HKMercenRecruitTenItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// MercenGoFightItem handler; its slot layout (handler at err_func, function at err_func +
        /// 1, argument at err_func + 2) is the same for every one-argument adapter.
        /// </summary>
        public void __Gen_Delegate_Imp142(MercenGoFightItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// An int then a MercenResonanceItem, the reverse of the item-then-int order used by the
        /// guild reward adapter; a Lua handler for this one must take the int as its first
        /// parameter.
        /// </summary>
        public void __Gen_Delegate_Imp143(int p0, MercenResonanceItem p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                // The int is pushed directly as a Lua integer. For p0 = 2 and a caller top of 0,
                // the handler is at 1, the function at 2, the integer 2 at 3 and the item at 4.
                LuaAPI.xlua_pushinteger(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// MercenSimpleItem handler: single argument, zero results, stack trimmed back to err_func
        /// - 1.
        /// </summary>
        public void __Gen_Delegate_Imp144(MercenSimpleItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIMercenDebrisItem handler; no value produced by the Lua function reaches the caller.
        /// </summary>
        public void __Gen_Delegate_Imp145(HKUIMercenDebrisItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIMercenUpLevelItem handler; the error function at err_func is what PCall is given for
        /// errors raised while the Lua function runs.
        /// </summary>
        public void __Gen_Delegate_Imp146(HKUIMercenUpLevelItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKMoreStrongMenuItem handler; the same protocol, with the menu item as the one value
        /// pushed after the function.
        /// </summary>
        public void __Gen_Delegate_Imp149(HKMoreStrongMenuItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIRankTypeItem handler; the rank-type item is passed as the object itself, and Lua
        /// reads whatever it needs from it.
        /// </summary>
        public void __Gen_Delegate_Imp151(HKUIRankTypeItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIRuinsRankTypeItem handler; it is a separate adapter from the plain rank-type one
        /// above because its parameter type differs.
        /// </summary>
        public void __Gen_Delegate_Imp152(HKUIRuinsRankTypeItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIRuinsItem handler; stack use peaks at three slots above the caller's top.
        /// </summary>
        public void __Gen_Delegate_Imp153(HKUIRuinsItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUISaijiTargetItem handler; the argument is the sole value between the function and the
        /// top when PCall starts.
        /// </summary>
        public void __Gen_Delegate_Imp154(HKUISaijiTargetItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUISevenDayTargetTabItem handler; a tab item like the other tab adapters, with one
        /// argument and no result.
        /// </summary>
        public void __Gen_Delegate_Imp155(HKUISevenDayTargetTabItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKShopItem handler; distinct from the ShopItemModel adapter earlier, which takes the
        /// model type rather than this item type.
        /// </summary>
        public void __Gen_Delegate_Imp156(HKShopItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKSZCZ_SkillItem handler; the name is used as declared, and the method runs the usual
        /// one-argument, no-result sequence.
        /// </summary>
        public void __Gen_Delegate_Imp157(HKSZCZ_SkillItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKSignInItem handler; the Lua function is invoked exactly once per call of this method.
        /// </summary>
        public void __Gen_Delegate_Imp158(HKSignInItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKElementItem handler; an argument count of 1 tells PCall that the function sits just
        /// below the single argument.
        /// </summary>
        public void __Gen_Delegate_Imp159(HKElementItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKEquipSuitTab handler; with one argument and zero results, the trim after PCall removes
        /// only the handler.
        /// </summary>
        public void __Gen_Delegate_Imp160(HKEquipSuitTab p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKAllTaskListItem handler; the list item reaches Lua as the first parameter.
        /// </summary>
        public void __Gen_Delegate_Imp162(HKAllTaskListItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUITeamInfoPlayerModel handler; the model object is the only parameter crossing into
        /// Lua.
        /// </summary>
        public void __Gen_Delegate_Imp163(HKUITeamInfoPlayerModel p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUITeamInviteModel handler; like the team-info adapter above, a model type passed
        /// through the translator with no result.
        /// </summary>
        public void __Gen_Delegate_Imp164(HKUITeamInviteModel p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIWealSevenDaysItem handler; with a caller top of 2, slots 3 to 5 are used and the
        /// trim resets the top to 2.
        /// </summary>
        public void __Gen_Delegate_Imp166(HKUIWealSevenDaysItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIFuwenConsumeItem handler; the consume item is pushed after the function and consumed
        /// by PCall along with it.
        /// </summary>
        public void __Gen_Delegate_Imp167(HKUIFuwenConsumeItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIFuwenItem handler; it is a separate adapter from the consume-item one above because
        /// the parameter type differs.
        /// </summary>
        public void __Gen_Delegate_Imp168(HKUIFuwenItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIWingItem handler; Lua receives the UI item here, not the HKWingItemData used by the
        /// next adapter.
        /// </summary>
        public void __Gen_Delegate_Imp169(HKUIWingItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKWingItemData handler; the data-object counterpart of the wing UI item adapter, with
        /// the same no-result sequence.
        /// </summary>
        public void __Gen_Delegate_Imp170(HKWingItemData p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKAddUpItem handler: one push, one argument declared to PCall, none returned.
        /// </summary>
        public void __Gen_Delegate_Imp171(HKAddUpItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKDuoBaoChest handler; the chest object is handed to Lua at err_func + 2.
        /// </summary>
        public void __Gen_Delegate_Imp172(HKDuoBaoChest p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIXianshiLibaoTypeItem handler; the type item is the first parameter the Lua function
        /// receives.
        /// </summary>
        public void __Gen_Delegate_Imp173(HKUIXianshiLibaoTypeItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKXianshitehuiItemModel handler; a model type, bridged with the same one-argument
        /// sequence as the UI items around it.
        /// </summary>
        public void __Gen_Delegate_Imp174(HKXianshitehuiItemModel p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// HKUIXuetongRenleiItem handler; the last of the one-argument, no-result adapters in this
        /// part.
        /// </summary>
        public void __Gen_Delegate_Imp175(HKUIXuetongRenleiItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Takes an arbitrary object and returns a ReceiveStateType read back from Lua. The object
        /// goes through PushAny, which decides how to push it from its runtime type, since the
        /// static type says nothing.
        /// </summary>
        public HKTomorrowReceiveDataManager.ReceiveStateType __Gen_Delegate_Imp2231(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                // One result is requested, so the slot at err_func + 1 exists even if the Lua
                // function returns nothing; Lua fills it with nil in that case.
                PCall(L, 1, 1, err_func);
                
                // translator.Get converts the result slot to the enum through its out parameter,
                // and it runs before the trim because the trim discards that slot; for err_func 4,
                // the value is read from slot 5.
                HKTomorrowReceiveDataManager.ReceiveStateType __gen_ret;translator.Get(L, err_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object plus a ReceiveStateType, with no result; the object goes through PushAny and
        /// the enum through Push, each by the route matching its static type.
        /// </summary>
        public void __Gen_Delegate_Imp2232(object p0, HKTomorrowReceiveDataManager.ReceiveStateType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                // The enum follows the object, so the Lua function receives the object first and
                // the state second.
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Same shape as the adapter above, with HKUITomorrowReceiveWindow.ViewType as the enum:
        /// two arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp2235(object p0, HKUITomorrowReceiveWindow.ViewType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// One ObscuredUInt argument, no result. It is pushed with translator.Push rather than
        /// xlua_pushuint, so Lua receives the translator's form of this type, not a plain number.
        /// </summary>
        public void __Gen_Delegate_Imp2550(CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                PCall(L, 1, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// Returns a plain uint from Lua for an ObscuredUInt argument; xlua_touint reads the result
        /// slot at err_func + 1 before the trim removes it.
        /// </summary>
        public uint __Gen_Delegate_Imp2551(CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                
                // One result is requested; with a caller top of 0, the result lands at 2, directly
                // above the handler at 1.
                PCall(L, 1, 1, err_func);
                
                uint __gen_ret = LuaAPI.xlua_touint(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// ObscuredUInt plus uint. The first goes through the translator; the second is pushed
        /// directly with xlua_pushuint, so in Lua it arrives as a number.
        /// </summary>
        public void __Gen_Delegate_Imp2552(CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p0, uint p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                
                PCall(L, 2, 0, err_func);
                
                LuaAPI.lua_settop(L, err_func - 1);
            }
        }
        
        /// <summary>
        /// ObscuredUInt and an arbitrary object, returning bool; the object uses PushAny because
        /// its static type is object.
        /// </summary>
        public bool __Gen_Delegate_Imp2553(CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                translator.PushAny(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                // Lua truth rules decide the bool, so only nil and false give false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ObscuredUInt values in, one bool out; both arguments use translator.Push, and the
        /// function is called with 2 arguments and 1 result.
        /// </summary>
        public bool __Gen_Delegate_Imp2554(CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p0, CodeStage.AntiCheat.ObscuredTypes.ObscuredUInt p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int err_func = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                PCall(L, 2, 1, err_func);
                
                // For a caller top of 3, the handler is at 4, the function at 5 and the arguments
                // at 6 and 7; after PCall the bool sits at 5, which is err_func + 1.
                bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
                LuaAPI.lua_settop(L, err_func - 1);
                return __gen_ret;
            }
        }
            }
}
