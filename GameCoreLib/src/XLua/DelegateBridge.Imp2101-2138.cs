/*
 * Turns C# calls into calls on a single Lua function held by this bridge, with one method for each
 * combination of parameter and return types. Each method takes the environment lock and lets
 * pcall_prepare set up the stack and return an anchor index. It then pushes its arguments in
 * parameter order, runs PCall with the argument and result counts, and converts any results found
 * just above the anchor back to C# values. Finally it cuts the stack back to one slot below the
 * anchor. The lock object, the raw state pointer and the translator all come from the shared
 * luaEnv, so these methods share that state with every other user of the same environment. The
 * push, call, read, trim order is fixed: results must be read before the trim discards them.
 */
using System;

using XLua;

namespace XLua{
    public partial class DelegateBridge : DelegateBridgeBase{
        /// <summary>
        /// Passes two objects, three ints and a bool to the Lua function as six arguments, in
        /// declaration order, and keeps no results.
        /// </summary>
        public void __Gen_Delegate_Imp2101(object p0, object p1, int p2, int p3, int p4, bool p5) {
            // Every method here locks the same luaEnvLock object, so calls from different threads
            // into the one Lua state run one at a time. The lock statement releases the lock even
            // if an exception leaves the block.
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                // pcall_prepare uses the error handler reference and this bridge's function
                // reference. The index it returns anchors the rest of the method: results are read
                // from errFunc + 1 upward, and the stack is cut back to errFunc - 1.
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                // Object parameters go through PushAny. Enum parameters in other methods of this
                // class use the typed Push overload instead.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // Ints are pushed straight onto the Lua stack as integers, without going through
                // the translator.
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                // The 6 must equal the number of values pushed since pcall_prepare. The 0 asks for
                // no results, so nothing is read back afterwards.
                PCall(L, 6, 0, errFunc);
                // Returns the stack to its height before this call's setup. For example, with
                // errFunc 4 the top becomes 3, which removes slot 4 and everything PCall left
                // above it.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Calls the Lua function with one argument and converts its single result to
        /// table_model_open.
        /// </summary>
        public table_model_open __Gen_Delegate_Imp2102(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                // The 1 requests a single result, which the next line reads from errFunc + 1, the
                // first slot above the anchor.
                PCall(L, 1, 1, errFunc);
                // GetObject converts the Lua value toward the requested type, and the cast then
                // narrows the returned object. The value is taken here, before the trim below
                // removes it from the stack.
                table_model_open  __gen_ret = (table_model_open) translator.GetObject(L, errFunc + 1, typeof(table_model_open));
                // The trim comes after the read and before the return, so the converted value is
                // already held in a C# local when the stack is restored.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Has the same one-argument, one-result shape as the method above, but the conversion
        /// target is the List of table_model_open type itself, not its element type.
        /// </summary>
        public System.Collections.Generic.List<table_model_open> __Gen_Delegate_Imp2103(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                System.Collections.Generic.List<table_model_open>  __gen_ret = (System.Collections.Generic.List<table_model_open>) translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_model_open>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes the object and then the enum value as two arguments and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp2104(object p0, QueRomitDefine.QRGamblingType p1){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                // The enum is pushed through the typed Push overload with its declared
                // QRGamblingType type, not as a plain object through PushAny.
                translator.Push(L, p1);
                PCall(L, 2, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes the object and an int, then converts the single result to table_server_open_rank.
        /// </summary>
        public table_server_open_rank __Gen_Delegate_Imp2105(object p0, int p1){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                // Two arguments and one result. Any change to the pushes above must be matched
                // here.
                PCall(L, 2, 1, errFunc);
                table_server_open_rank  __gen_ret = (table_server_open_rank) translator.GetObject(L, errFunc + 1, typeof(table_server_open_rank));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes the same inputs as the method above, but the one result is converted to a List of
        /// table_server_open_rank_reward.
        /// </summary>
        public System.Collections.Generic.List<table_server_open_rank_reward> __Gen_Delegate_Imp2106(object p0, int p1){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                System.Collections.Generic.List<table_server_open_rank_reward>  __gen_ret = (System.Collections.Generic.List<table_server_open_rank_reward>) translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_server_open_rank_reward>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes the same object and int inputs, and here the single result becomes one
        /// table_server_open_rank_reward instead of a list.
        /// </summary>
        public table_server_open_rank_reward __Gen_Delegate_Imp2107(object p0, int p1){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                PCall(L, 2, 1, errFunc);
                table_server_open_rank_reward  __gen_ret = (table_server_open_rank_reward) translator.GetObject(L, errFunc + 1, typeof(table_server_open_rank_reward));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes the object and a RankShowType value as two arguments and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp2108(object p0, HKRankingDataManager_New.RankShowType p1){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                // The enum is pushed with its declared type through the typed overload.
                translator.Push(L, p1);
                PCall(L, 2, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// The result is an enum, so it is read through the translator's Get overload into an out
        /// variable instead of through GetObject and a cast.
        /// </summary>
        public HKRankingListDefine.Type __Gen_Delegate_Imp2109(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // This line holds two statements: it declares the enum local, then fills it from
                // errFunc + 1 before the trim.
                HKRankingListDefine.Type __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the Lua function with one argument and converts the single result to
        /// HKRankingRoleModel.
        /// </summary>
        public HKRankingRoleModel __Gen_Delegate_Imp2110(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKRankingRoleModel  __gen_ret = (HKRankingRoleModel) translator.GetObject(L, errFunc + 1, typeof(HKRankingRoleModel));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same shape as the method above: one object in, one result out, converted to
        /// HKUIRankingListItem_New.
        /// </summary>
        public HKUIRankingListItem_New __Gen_Delegate_Imp2111(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKUIRankingListItem_New  __gen_ret = (HKUIRankingListItem_New) translator.GetObject(L, errFunc + 1, typeof(HKUIRankingListItem_New));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One argument and one result, and the result is requested as HKRankingListData_New.
        /// </summary>
        public HKRankingListData_New __Gen_Delegate_Imp2112(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKRankingListData_New  __gen_ret = (HKRankingListData_New) translator.GetObject(L, errFunc + 1, typeof(HKRankingListData_New));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One argument and one result, and the result is converted to table_ranks_info.
        /// </summary>
        public table_ranks_info __Gen_Delegate_Imp2113(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                table_ranks_info  __gen_ret = (table_ranks_info) translator.GetObject(L, errFunc + 1, typeof(table_ranks_info));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One argument and one result, and the result is converted to table_zuoqi_skin.
        /// </summary>
        public table_zuoqi_skin __Gen_Delegate_Imp2114(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                table_zuoqi_skin  __gen_ret = (table_zuoqi_skin) translator.GetObject(L, errFunc + 1, typeof(table_zuoqi_skin));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One argument and one result, and the result is converted to table_zuoqi_model.
        /// </summary>
        public table_zuoqi_model __Gen_Delegate_Imp2115(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                table_zuoqi_model  __gen_ret = (table_zuoqi_model) translator.GetObject(L, errFunc + 1, typeof(table_zuoqi_model));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One argument and one result, and the result is converted to table_zuoqi_avatar.
        /// </summary>
        public table_zuoqi_avatar __Gen_Delegate_Imp2116(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                table_zuoqi_avatar  __gen_ret = (table_zuoqi_avatar) translator.GetObject(L, errFunc + 1, typeof(table_zuoqi_avatar));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes four objects and an int as five arguments and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp2117(object p0, object p1, object p2, object p3, int p4) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                // The 5 counts the four PushAny calls plus the one integer push.
                PCall(L, 5, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One argument and one result, and the result is converted to
        /// HKUIRareMountsSpeicalItemModel, with the type name used exactly as declared.
        /// </summary>
        public HKUIRareMountsSpeicalItemModel __Gen_Delegate_Imp2118(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKUIRareMountsSpeicalItemModel  __gen_ret = (HKUIRareMountsSpeicalItemModel) translator.GetObject(L, errFunc + 1, typeof(HKUIRareMountsSpeicalItemModel));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One argument and one result, and the result is converted to VIPModelInfo.
        /// </summary>
        public VIPModelInfo __Gen_Delegate_Imp2119(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                VIPModelInfo  __gen_ret = (VIPModelInfo) translator.GetObject(L, errFunc + 1, typeof(VIPModelInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One argument and one result, and the result is converted to HKVIPDataController.
        /// </summary>
        public HKVIPDataController __Gen_Delegate_Imp2120(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKVIPDataController  __gen_ret = (HKVIPDataController) translator.GetObject(L, errFunc + 1, typeof(HKVIPDataController));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Matches the six-argument layout of the first method, except that the last parameter is a
        /// byte pushed as an integer, not a bool.
        /// </summary>
        public void __Gen_Delegate_Imp2121(object p0, object p1, int p2, int p3, int p4, byte p5) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                // The byte widens implicitly for xlua_pushinteger, so Lua receives values from 0
                // to 255 as ordinary integers, not as a boolean.
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                PCall(L, 6, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes two objects, an int and a byte as four arguments and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp2122(object p0, object p1, int p2, byte p3) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                // The byte takes the same integer path as the int before it, so Lua cannot tell
                // the two apart by type.
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                PCall(L, 4, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One argument and one result, and the result is converted to the nested type
        /// HKRechargeDefine.YhlbData.
        /// </summary>
        public HKRechargeDefine.YhlbData __Gen_Delegate_Imp2123(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                HKRechargeDefine.YhlbData  __gen_ret = (HKRechargeDefine.YhlbData) translator.GetObject(L, errFunc + 1, typeof(HKRechargeDefine.YhlbData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes an object, five ints and a second object as seven arguments and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp2124(object p0, int p1, int p2, int p3, int p4, int p5, object p6) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                LuaDLL.Lua.xlua_pushinteger(L, p5);
                // The trailing object is pushed after the five integers, so Lua's argument order
                // stays the same as the C# parameter order. The 7 below counts all of these
                // values.
                translator.PushAny(L, p6);
                PCall(L, 7, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes the object, a ResultType enum and a second object as three arguments and keeps no
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp2125(object p0, HKUIResultDefine.ResultType p1, object p2) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                // The enum between the two objects uses the typed Push, and both objects go
                // through PushAny.
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes two objects, a bool and a third object as four arguments and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp2126(object p0, object p1, bool p2, object p3) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The bool is pushed as a native Lua boolean, directly and not through the
                // translator.
                LuaDLL.Lua.lua_pushboolean(L, p2);
                translator.PushAny(L, p3);
                PCall(L, 4, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes two objects and converts the single result to a List of HKUIResultRewardItem.
        /// </summary>
        public System.Collections.Generic.List<HKUIResultRewardItem> __Gen_Delegate_Imp2127(object p0, object p1){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                System.Collections.Generic.List<HKUIResultRewardItem>  __gen_ret = (System.Collections.Generic.List<HKUIResultRewardItem>) translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKUIResultRewardItem>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes an object, a bool and a float as three arguments and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp2128(object p0, bool p1, float p2) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                // The float is pushed as a Lua number, not an integer, so fractional values reach
                // the function intact.
                LuaDLL.Lua.lua_pushnumber(L, p2);
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes the object, a RiftType enum and an int as three arguments and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp2129(object p0, HKRiftDefine.RiftType p1, int p2) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes the object and a RiftType value, and returns the single result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp2130(object p0, HKRiftDefine.RiftType p1) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, errFunc);
                // The int result is read straight off the stack with xlua_tointeger, without going
                // through the translator.
                int  __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Asks the Lua function for two results. The first becomes the return value and the second
        /// fills the out parameter.
        /// </summary>
        public int __Gen_Delegate_Imp2131(object p0, HKRiftDefine.RiftType p1, out int p2) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                // With 2 results requested, the Lua function's first return value lands at errFunc
                // + 1 and its second at errFunc + 2.
                PCall(L, 2, 2, errFunc);
                // The out parameter must be assigned before the method returns, and both reads
                // must come before the trim. For example, with errFunc 4, p2 comes from slot 6,
                // the return value from slot 5, and settop(3) then clears both.
                p2 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
                int  __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes the object, a RiftType value and a second object as three arguments and keeps no
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp2132(object p0, HKRiftDefine.RiftType p1, object p2) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                PCall(L, 3, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes two objects and converts the single result to HKRiftKilledModel.
        /// </summary>
        public HKRiftKilledModel __Gen_Delegate_Imp2133(object p0, object p1){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                HKRiftKilledModel  __gen_ret = (HKRiftKilledModel) translator.GetObject(L, errFunc + 1, typeof(HKRiftKilledModel));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes the object and a RiftType value, and converts the single result to
        /// HKRiftTaskData.
        /// </summary>
        public HKRiftTaskData __Gen_Delegate_Imp2134(object p0, HKRiftDefine.RiftType p1){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                PCall(L, 2, 1, errFunc);
                HKRiftTaskData  __gen_ret = (HKRiftTaskData) translator.GetObject(L, errFunc + 1, typeof(HKRiftTaskData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes two objects and converts the single result to HKUIRiftTaskModel.
        /// </summary>
        public HKUIRiftTaskModel __Gen_Delegate_Imp2135(object p0, object p1){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                PCall(L, 2, 1, errFunc);
                HKUIRiftTaskModel  __gen_ret = (HKUIRiftTaskModel) translator.GetObject(L, errFunc + 1, typeof(HKUIRiftTaskModel));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes the object and two enum values, and converts the single result to a List of
        /// HKUIRiftTaskModel.
        /// </summary>
        public System.Collections.Generic.List<HKUIRiftTaskModel> __Gen_Delegate_Imp2136(object p0, HKRiftDefine.RiftType p1, HKRiftDefine.RiftWinTipType p2){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                // Both enums use the typed Push, in parameter order, which brings the argument
                // count to the 3 used below.
                translator.Push(L, p2);
                PCall(L, 3, 1, errFunc);
                System.Collections.Generic.List<HKUIRiftTaskModel>  __gen_ret = (System.Collections.Generic.List<HKUIRiftTaskModel>) translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKUIRiftTaskModel>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes the object, a RiftType value and three ints as five arguments and keeps no
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp2137(object p0, HKRiftDefine.RiftType p1, int p2, int p3, int p4) {
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                // The 5 counts the object, the enum and the three integer pushes.
                PCall(L, 5, 0, errFunc);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Passes one object and reads the single result as a RiftBossState enum.
        /// </summary>
        public HKRiftDefine.RiftBossState __Gen_Delegate_Imp2138(object p0){
            object _ly_fun_lock = luaEnv.luaEnvLock;
            lock (_ly_fun_lock) {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.pcall_prepare(L, errorFuncRef, luaReference); 
                ObjectTranslator translator = luaEnv.translator; 
                translator.PushAny(L, p0);
                PCall(L, 1, 1, errFunc);
                // As with the other enum result, Get fills the declared local from errFunc + 1
                // before the trim drops that slot.
                HKRiftDefine.RiftBossState __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
