/*
 * Adapts Lua functions to strongly typed C# signatures. Each method pushes its arguments onto the
 * Lua stack of the shared environment, calls the function this bridge refers to, and turns the
 * single result, if one is requested, into the C# return value or an out/ref parameter. All
 * methods use luaEnv's raw state and translator while holding luaEnv.luaEnvLock, so concurrent
 * calls through them are serialized. The steps inside each method are always the same: prepare the
 * call, push the arguments in parameter order, run PCall with an argument count equal to the
 * pushes, read any result at errFunc + 1, then truncate the stack to errFunc - 1. Vector3, int,
 * float and bool use dedicated pushers, while object parameters go through PushAny.
 */
using System;
using System.Collections.Generic;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
		/// <summary>
		/// Pushes two objects, a byte and a bool, calls the Lua function with four arguments and
		/// one result, and returns that result as a C# bool.
		/// </summary>
		public bool __Gen_Delegate_Imp1366(object p0, object p1, byte p2, bool p3)
        {
            // Monitor locks are reentrant. If the Lua code calls back into C# and that reaches
            // another bridge on the same thread, the lock is taken again rather than deadlocking.
            // Other threads wait until this call has restored the stack.
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                // pcall_prepare pushes the error handler and then the target function from the
                // registry, and returns the handler's index. Example: with 3 slots already in use,
                // the handler lands at 4, the function at 5, and errFunc is 4.
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                // The byte widens implicitly to int, so a value such as 200 arrives in Lua as the
                // integer 200; it can never be negative.
                LuaDLL.Lua.xlua_pushinteger(_L, p2);
                LuaDLL.Lua.lua_pushboolean(_L, p3);
                
                // The 4 must equal the number of values pushed after the function, or Lua would
                // read the wrong slots as arguments. With nresults 1, Lua pads a missing result
                // with nil and trims any extra results down to one.
                PCall(_L, 4, 1, errFunc);
                
                // The single result replaces the function at errFunc + 1, which is slot 5 in the
                // example above. lua_toboolean follows Lua truthiness: only nil and false give
                // false, so a returned 0 or empty string yields true.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(_L, errFunc + 1);
                // Setting the top to errFunc - 1 (3 in the example) removes the handler and the
                // result, leaving the stack as it was before the call. The value has to be read
                // first because it is gone after this.
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Passes two objects and a Vector3 and casts the one Lua result to BuffTriggerEffect. A
		/// non-null object of another type makes the cast throw InvalidCastException.
		/// </summary>
		public BuffTriggerEffect __Gen_Delegate_Imp1367(object p0, object p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                // The Vector3 goes through its dedicated pusher instead of PushAny, so the struct
                // is passed as a typed value and is not boxed to object at this call.
                translator.PushUnityEngineVector3(_L, p2);
                
                PCall(_L, 3, 1, errFunc);
                
                // GetObject is given the expected type, and the explicit cast then checks the
                // returned object at run time.
                BuffTriggerEffect __gen_ret = (BuffTriggerEffect)translator.GetObject(_L, errFunc + 1, typeof(BuffTriggerEffect));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// A seven-argument call with no result: three objects, two Vector3 values and two floats,
		/// placed on the Lua stack in that order.
		/// </summary>
		public void __Gen_Delegate_Imp1368(object p0, object p1, object p2, UnityEngine.Vector3 p3, UnityEngine.Vector3 p4, float p5, float p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                translator.PushAny(_L, p2);
                translator.PushUnityEngineVector3(_L, p3);
                translator.PushUnityEngineVector3(_L, p4);
                // Floats widen to double for lua_pushnumber. The widening is exact, so 0.1f
                // reaches Lua as 0.100000001490116..., not 0.1.
                LuaDLL.Lua.lua_pushnumber(_L, p5);
                LuaDLL.Lua.lua_pushnumber(_L, p6);
                
                // With nresults 0, nothing is left above the handler after the call, so no value
                // is read and the stack is only trimmed.
                PCall(_L, 7, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
            }
        }
        
		/// <summary>
		/// Calls the Lua function with one object and returns its result as a Camera.
		/// </summary>
		public UnityEngine.Camera __Gen_Delegate_Imp1369(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                // Because nresults is 1, this slot holds a value even if the Lua function returned
                // nothing; in that case it is the padded nil that gets converted.
                UnityEngine.Camera __gen_ret = (UnityEngine.Camera)translator.GetObject(_L, errFunc + 1, typeof(UnityEngine.Camera));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Has the same single-object shape as the Camera lookup above, but casts the result to
		/// HKSmoothFollow.
		/// </summary>
		public HKSmoothFollow __Gen_Delegate_Imp1370(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                HKSmoothFollow __gen_ret = (HKSmoothFollow)translator.GetObject(_L, errFunc + 1, typeof(HKSmoothFollow));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Eight arguments and no result: two objects, two Vector3s, three floats and a bool. They
		/// are pushed strictly in parameter order because Lua receives them by position.
		/// </summary>
		public void __Gen_Delegate_Imp1371(object p0, object p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, float p4, float p5, float p6, bool p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                translator.PushUnityEngineVector3(_L, p2);
                translator.PushUnityEngineVector3(_L, p3);
                LuaDLL.Lua.lua_pushnumber(_L, p4);
                LuaDLL.Lua.lua_pushnumber(_L, p5);
                LuaDLL.Lua.lua_pushnumber(_L, p6);
                // The C# bool is handed straight to lua_pushboolean, so it arrives in Lua as true
                // or false, not as a number.
                LuaDLL.Lua.lua_pushboolean(_L, p7);
                
                // The count 8 covers every push from p0 to p7. Adding a parameter means adding
                // both a push and one to this count.
                PCall(_L, 8, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
            }
        }
        
		/// <summary>
		/// Two objects in, one Transform out.
		/// </summary>
		public UnityEngine.Transform __Gen_Delegate_Imp1372(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 1, errFunc);
                
                UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(_L, errFunc + 1, typeof(UnityEngine.Transform));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// A two-object variant that returns a Camera. The one-object version pushes only p0 and
		/// passes 1 as the argument count.
		/// </summary>
		public UnityEngine.Camera __Gen_Delegate_Imp1373(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 1, errFunc);
                
                UnityEngine.Camera __gen_ret = (UnityEngine.Camera)translator.GetObject(_L, errFunc + 1, typeof(UnityEngine.Camera));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Returns a List&lt;Camera&gt; converted from the Lua result. GetObject receives the
		/// closed generic type List&lt;UnityEngine.Camera&gt;, not an open list type.
		/// </summary>
		public System.Collections.Generic.List<UnityEngine.Camera> __Gen_Delegate_Imp1374(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                System.Collections.Generic.List<UnityEngine.Camera> __gen_ret = (System.Collections.Generic.List<UnityEngine.Camera>)translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.Camera>));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Three objects in, an IEnumerator out.
		/// </summary>
		public System.Collections.IEnumerator __Gen_Delegate_Imp1375(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                translator.PushAny(_L, p2);
                
                PCall(_L, 3, 1, errFunc);
                
                // The result is cast to the non-generic IEnumerator interface, so the cast accepts
                // any object that implements it.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(_L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Takes no arguments. Nothing is pushed between pcall_prepare and PCall, which is why the
		/// argument count is 0.
		/// </summary>
		public Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadManager __Gen_Delegate_Imp1376()
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                
                // With 0 arguments the function sits at the top of the stack, and after the call
                // its single result takes that same slot, errFunc + 1.
                PCall(_L, 0, 1, errFunc);
                
                Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadManager __gen_ret = (Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadManager)translator.GetObject(_L, errFunc + 1, typeof(Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadManager));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Eight arguments and no result. p3 is an HKLoadFileType and p5 an int; the other six go
		/// through PushAny.
		/// </summary>
		public void __Gen_Delegate_Imp1377(object p0, object p1, object p2, Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadFileType p3, object p4, int p5, object p6, object p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                translator.PushAny(_L, p2);
                // The HKLoadFileType value uses the typed Push overload rather than PushAny,
                // matching its declared parameter type.
                translator.Push(_L, p3);
                translator.PushAny(_L, p4);
                // The int goes onto the stack as a Lua integer, so a value such as 3 stays 3
                // rather than becoming 3.0.
                LuaDLL.Lua.xlua_pushinteger(_L, p5);
                translator.PushAny(_L, p6);
                translator.PushAny(_L, p7);
                
                PCall(_L, 8, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
            }
        }
        
		/// <summary>
		/// Two objects in, one HKLoadParam out.
		/// </summary>
		public Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadParam __Gen_Delegate_Imp1378(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 1, errFunc);
                
                Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadParam __gen_ret = (Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadParam)translator.GetObject(_L, errFunc + 1, typeof(Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadParam));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Seven arguments and no result. The third argument is the HKLoadFileType, which is pushed
		/// with the typed overload.
		/// </summary>
		public void __Gen_Delegate_Imp1379(object p0, object p1, Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadFileType p2, object p3, object p4, object p5, object p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                translator.Push(_L, p2);
                translator.PushAny(_L, p3);
                translator.PushAny(_L, p4);
                translator.PushAny(_L, p5);
                translator.PushAny(_L, p6);
                
                // The count 7 matches the pushes of p0 through p6.
                PCall(_L, 7, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
            }
        }
        
		/// <summary>
		/// Passes an object, a Vector3 and another object, and returns the result as
		/// List&lt;HKDroper&gt;.
		/// </summary>
		public System.Collections.Generic.List<HKDroper> __Gen_Delegate_Imp1380(object p0, UnityEngine.Vector3 p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushUnityEngineVector3(_L, p1);
                translator.PushAny(_L, p2);
                
                PCall(_L, 3, 1, errFunc);
                
                System.Collections.Generic.List<HKDroper> __gen_ret = (System.Collections.Generic.List<HKDroper>)translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.List<HKDroper>));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Combines every push kind used here: object, int, two Vector3s, bool and object, six in
		/// all. Returns one HKDroper.
		/// </summary>
		public HKDroper __Gen_Delegate_Imp1381(object p0, int p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, bool p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                LuaDLL.Lua.xlua_pushinteger(_L, p1);
                translator.PushUnityEngineVector3(_L, p2);
                translator.PushUnityEngineVector3(_L, p3);
                LuaDLL.Lua.lua_pushboolean(_L, p4);
                translator.PushAny(_L, p5);
                
                // Six arguments and one result; the result is read back at errFunc + 1.
                PCall(_L, 6, 1, errFunc);
                
                HKDroper __gen_ret = (HKDroper)translator.GetObject(_L, errFunc + 1, typeof(HKDroper));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// One object in, List&lt;HKDroper&gt; out.
		/// </summary>
		public System.Collections.Generic.List<HKDroper> __Gen_Delegate_Imp1382(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                System.Collections.Generic.List<HKDroper> __gen_ret = (System.Collections.Generic.List<HKDroper>)translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.List<HKDroper>));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Returns void in C#, yet asks Lua for one result and stores it in the out parameter p2.
		/// That is why PCall requests 1 result even though the method returns nothing.
		/// </summary>
		public void __Gen_Delegate_Imp1383(UnityEngine.Vector3 p0, object p1, out HKDroper p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushUnityEngineVector3(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 1, errFunc);
                
                // C# requires the out parameter to be assigned before the method returns. If Lua
                // returns nothing, p2 receives whatever the padded nil converts to.
                p2 = (HKDroper)translator.GetObject(_L, errFunc + 1, typeof(HKDroper));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
            }
        }
        
		/// <summary>
		/// Two objects and an HKItemFly.FlyType in, no result.
		/// </summary>
		public void __Gen_Delegate_Imp1384(object p0, object p1, HKItemFly.FlyType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                // The FlyType value uses the typed Push overload.
                translator.Push(_L, p2);
                
                PCall(_L, 3, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
            }
        }
        
		/// <summary>
		/// Returns IEnumerable&lt;Type&gt;. The cast accepts any object implementing that
		/// interface, such as a List&lt;Type&gt; or a Type[] array.
		/// </summary>
		public System.Collections.Generic.IEnumerable<System.Type> __Gen_Delegate_Imp1385(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                System.Collections.Generic.IEnumerable<System.Type> __gen_ret = (System.Collections.Generic.IEnumerable<System.Type>)translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.IEnumerable<System.Type>));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Three objects in, a string out.
		/// </summary>
		public string __Gen_Delegate_Imp1386(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                translator.PushAny(_L, p2);
                
                PCall(_L, 3, 1, errFunc);
                
                // lua_tostring reads the result as text. Under Lua's conversion rules a number
                // result is turned into its text form, so returning 42 gives "42".
                string __gen_ret = LuaDLL.Lua.lua_tostring(_L, errFunc + 1);
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Passes two Color32 values and returns the Lua result as a bool, using Lua truthiness.
		/// </summary>
		public bool __Gen_Delegate_Imp1387(UnityEngine.Color32 p0, UnityEngine.Color32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                // Each Color32 struct goes through the typed Push overload, not PushAny.
                translator.Push(_L, p0);
                translator.Push(_L, p1);
                
                PCall(_L, 2, 1, errFunc);
                
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(_L, errFunc + 1);
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Pushes the list held in p1, asks Lua for one result, and overwrites the caller's
		/// variable with it. The list the Lua function returns replaces the caller's original
		/// reference.
		/// </summary>
		public void __Gen_Delegate_Imp1388(object p0, ref System.Collections.Generic.List<UISprite> p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.Push(_L, p1);
                
                PCall(_L, 2, 1, errFunc);
                
                
                // If the Lua function returns nothing, the caller's variable receives whatever the
                // padded nil converts to, and its original list reference is lost.
                p1 = (System.Collections.Generic.List<UISprite>)translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.List<UISprite>));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
            }
        }
        
		/// <summary>
		/// No arguments; returns an HKEventSystem.
		/// </summary>
		public HKEventSystem __Gen_Delegate_Imp1389()
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                
                PCall(_L, 0, 1, errFunc);
                
                HKEventSystem __gen_ret = (HKEventSystem)translator.GetObject(_L, errFunc + 1, typeof(HKEventSystem));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Pushes one int and returns the result as HKGuanQiaConfig.
		/// </summary>
		public HKGuanQiaConfig __Gen_Delegate_Imp1390(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                // Only the int is pushed, so the translator is used here solely to read the
                // result.
                LuaDLL.Lua.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                HKGuanQiaConfig __gen_ret = (HKGuanQiaConfig)translator.GetObject(_L, errFunc + 1, typeof(HKGuanQiaConfig));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// One object in, List&lt;Item&gt; out.
		/// </summary>
		public System.Collections.Generic.List<Item> __Gen_Delegate_Imp1391(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                System.Collections.Generic.List<Item> __gen_ret = (System.Collections.Generic.List<Item>)translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.List<Item>));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// No arguments; the result is cast to HKGuanQiaPlay.
		/// </summary>
		public HKGuanQiaPlay __Gen_Delegate_Imp1392()
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                
                PCall(_L, 0, 1, errFunc);
                
                HKGuanQiaPlay __gen_ret = (HKGuanQiaPlay)translator.GetObject(_L, errFunc + 1, typeof(HKGuanQiaPlay));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Five arguments and no result: two objects, an int, a float and an object.
		/// </summary>
		public void __Gen_Delegate_Imp1393(object p0, object p1, int p2, float p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                LuaDLL.Lua.xlua_pushinteger(_L, p2);
                // p3 widens exactly from float to double, as the other float parameters do.
                LuaDLL.Lua.lua_pushnumber(_L, p3);
                translator.PushAny(_L, p4);
                
                PCall(_L, 5, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
            }
        }
        
		/// <summary>
		/// Five arguments in a different order: object, float, Vector3, int, object. The push calls
		/// follow that order exactly.
		/// </summary>
		public void __Gen_Delegate_Imp1394(object p0, float p1, UnityEngine.Vector3 p2, int p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                LuaDLL.Lua.lua_pushnumber(_L, p1);
                translator.PushUnityEngineVector3(_L, p2);
                LuaDLL.Lua.xlua_pushinteger(_L, p3);
                translator.PushAny(_L, p4);
                
                PCall(_L, 5, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
            }
        }
        
		/// <summary>
		/// Returns a Dictionary keyed by HKSpriteDefine.HKSpriteType with List&lt;int&gt; values,
		/// converted from the single Lua result.
		/// </summary>
		public System.Collections.Generic.Dictionary<HKSpriteDefine.HKSpriteType, System.Collections.Generic.List<int>> __Gen_Delegate_Imp1395(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                LuaDLL.Lua.xlua_pushinteger(_L, p1);
                
                PCall(_L, 2, 1, errFunc);
                
                // The full closed generic type is passed to GetObject and used in the cast, so a
                // non-null dictionary with any other key or value type fails the cast.
                System.Collections.Generic.Dictionary<HKSpriteDefine.HKSpriteType, System.Collections.Generic.List<int>> __gen_ret = (System.Collections.Generic.Dictionary<HKSpriteDefine.HKSpriteType, System.Collections.Generic.List<int>>)translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<HKSpriteDefine.HKSpriteType, System.Collections.Generic.List<int>>));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Pushes one int and returns List&lt;HKTrapBase&gt;.
		/// </summary>
		public System.Collections.Generic.List<HKTrapBase> __Gen_Delegate_Imp1396(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                LuaDLL.Lua.xlua_pushinteger(_L, p0);
                
                PCall(_L, 1, 1, errFunc);
                
                System.Collections.Generic.List<HKTrapBase> __gen_ret = (System.Collections.Generic.List<HKTrapBase>)translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.List<HKTrapBase>));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Two objects in, List&lt;HKTrapItem&gt; out.
		/// </summary>
		public System.Collections.Generic.List<HKTrapItem> __Gen_Delegate_Imp1397(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                
                PCall(_L, 2, 1, errFunc);
                
                System.Collections.Generic.List<HKTrapItem> __gen_ret = (System.Collections.Generic.List<HKTrapItem>)translator.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.List<HKTrapItem>));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Two objects and an int in, a single HKTrapItem out.
		/// </summary>
		public HKTrapItem __Gen_Delegate_Imp1398(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                translator.PushAny(_L, p1);
                LuaDLL.Lua.xlua_pushinteger(_L, p2);
                
                PCall(_L, 3, 1, errFunc);
                
                HKTrapItem __gen_ret = (HKTrapItem)translator.GetObject(_L, errFunc + 1, typeof(HKTrapItem));
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// Passes an object and a GuanQiaState value and returns the truthiness of the Lua result.
		/// </summary>
		public bool __Gen_Delegate_Imp1399(object p0, GuanQiaState p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                translator.PushAny(_L, p0);
                // The GuanQiaState value uses the typed Push overload rather than PushAny.
                translator.Push(_L, p1);
                
                PCall(_L, 2, 1, errFunc);
                
                // Any result other than nil or false gives true here.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(_L, errFunc + 1);
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
                return __gen_ret;
            }
        }
        
		/// <summary>
		/// An int, then an object, with no result.
		/// </summary>
		public void __Gen_Delegate_Imp1400(int p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var _L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.pcall_prepare(_L, errorFuncRef, luaReference );
                LuaDLL.Lua.xlua_pushinteger(_L, p0);
                translator.PushAny(_L, p1);
                
                // Two arguments, zero results; the stack is trimmed straight after the call.
                PCall(_L, 2, 0, errFunc);
                
                LuaDLL.Lua.lua_settop(_L, errFunc - 1);
            }
        }
        
	}
}
