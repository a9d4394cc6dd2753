/*
 * Lets C# code call a referenced Lua function through typed signatures. Each method locks the
 * shared Lua environment and pushes the error handler and the Lua function. It then converts its
 * C# arguments onto the Lua stack, runs a protected call, reads the results back as C# values and
 * cuts the stack back to its starting height. Every method shares luaEnv's raw state, translator
 * and lock, plus the errorFuncRef and luaReference fields. The stack steps must keep this order,
 * because each result position is counted from the index that pcall_prepare returns.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{
		/// <summary>
		/// Calls the Lua function with a Vector3 and an ObscuredVector3 and converts its single
		/// return value to ObscuredVector3. The Vector3 goes through the dedicated Vector3 pusher,
		/// while the ObscuredVector3 is boxed and sent through the general Push path, so the two
		/// arguments take different conversion routes.
		/// </summary>
		public ObscuredVector3 __Gen_Delegate_Imp2629(Vector3 p0, ObscuredVector3 p1)
		{
			// The lock serializes every use of the one Lua state. Another thread entering any
			// method here waits, because interleaved pushes on one stack would shift every index
			// used below.
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				// errorFunc is the stack slot of the error handler, and the Lua function to call
				// sits just above it at errorFunc + 1. For example, with 5 values already on the
				// stack, the handler lands at 6 and the function at 7, so the arguments start at
				// 8.
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushUnityEngineVector3(state, p0);
				translator.Push(state, (object)p1);
				// Two arguments, one result requested. The results of a protected call replace the
				// function and its arguments, so the single result sits at errorFunc + 1, the slot
				// the function held. Lua pads with nil if the function returns nothing.
				PCall(state, 2, 1, errorFunc);
				ObscuredVector3 result;
				translator.Get<ObscuredVector3>(state, errorFunc + 1, out result);
				// Setting the top to errorFunc - 1 drops the handler and the result, which returns
				// the stack to its height before pcall_prepare (5 in the example above). Without
				// this, each call would leave two slots behind.
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		/// <summary>
		/// Same flow as __Gen_Delegate_Imp2629 with the argument kinds swapped. Lua receives
		/// arguments in push order, so here the ObscuredVector3 is its first argument.
		/// </summary>
		public ObscuredVector3 __Gen_Delegate_Imp2630(ObscuredVector3 p0, Vector3 p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.Push(state, (object)p0);
				translator.PushUnityEngineVector3(state, p1);
				PCall(state, 2, 1, errorFunc);
				ObscuredVector3 result;
				translator.Get<ObscuredVector3>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		/// <summary>
		/// Single-argument form: the argument count given to PCall drops to 1, and the result is
		/// still read from errorFunc + 1.
		/// </summary>
		public ObscuredVector3 __Gen_Delegate_Imp2631(ObscuredVector3 p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.Push(state, (object)p0);
				PCall(state, 1, 1, errorFunc);
				ObscuredVector3 result;
				translator.Get<ObscuredVector3>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public ObscuredVector3 __Gen_Delegate_Imp2632(ObscuredVector3 p0, float p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.Push(state, (object)p0);
				// lua_pushnumber widens the float to a double, so Lua gets a plain number rather
				// than a boxed object.
				LuaAPI.lua_pushnumber(state, p1);
				PCall(state, 2, 1, errorFunc);
				ObscuredVector3 result;
				translator.Get<ObscuredVector3>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public ObscuredVector3 __Gen_Delegate_Imp2633(float p0, ObscuredVector3 p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_pushnumber(state, p0);
				translator.Push(state, (object)p1);
				PCall(state, 2, 1, errorFunc);
				ObscuredVector3 result;
				translator.Get<ObscuredVector3>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		/// <summary>
		/// Both vectors are boxed and pushed through the general path, and the result is read as a
		/// Lua truth value, not converted through the translator.
		/// </summary>
		public bool __Gen_Delegate_Imp2634(ObscuredVector3 p0, ObscuredVector3 p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.Push(state, (object)p0);
				translator.Push(state, (object)p1);
				PCall(state, 2, 1, errorFunc);
				// lua_toboolean gives false only for nil and false. A Lua result of 0 or an empty
				// string therefore still yields true here.
				bool result = LuaAPI.lua_toboolean(state, errorFunc + 1);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public bool __Gen_Delegate_Imp2635(Vector3 p0, ObscuredVector3 p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushUnityEngineVector3(state, p0);
				translator.Push(state, (object)p1);
				PCall(state, 2, 1, errorFunc);
				bool result = LuaAPI.lua_toboolean(state, errorFunc + 1);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public bool __Gen_Delegate_Imp2636(ObscuredVector3 p0, Vector3 p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.Push(state, (object)p0);
				translator.PushUnityEngineVector3(state, p1);
				PCall(state, 2, 1, errorFunc);
				bool result = LuaAPI.lua_toboolean(state, errorFunc + 1);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		/// <summary>
		/// Takes no arguments, so PCall is told 0. Reference-type results like this one go through
		/// GetObject with the target type plus a cast, unlike the enum and struct results read with
		/// Get&lt;T&gt;.
		/// </summary>
		public CodeStage.AdvanecedFPSCounter.AFPSCounter __Gen_Delegate_Imp2637()
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				PCall(state, 0, 1, errorFunc);
				var result = (CodeStage.AdvanecedFPSCounter.AFPSCounter)translator.GetObject(state, errorFunc + 1, typeof(CodeStage.AdvanecedFPSCounter.AFPSCounter));
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public KeyCode __Gen_Delegate_Imp2638(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				// Parameters typed as object use PushAny, which picks a conversion from the
				// value's runtime type instead of a fixed one.
				translator.PushAny(state, p0);
				PCall(state, 1, 1, errorFunc);
				KeyCode result;
				// Enum results such as KeyCode are read with Get<KeyCode> into a local before the
				// stack is trimmed.
				translator.Get<KeyCode>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public void __Gen_Delegate_Imp2639(object p0, KeyCode p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.Push(state, (object)p1);
				// No result is requested, so after the call only the handler remains above the
				// original top, and the settop below removes it.
				PCall(state, 2, 0, errorFunc);
				LuaAPI.lua_settop(state, errorFunc - 1);
			}
		}

		public Font __Gen_Delegate_Imp2640(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				PCall(state, 1, 1, errorFunc);
				var result = (Font)translator.GetObject(state, errorFunc + 1, typeof(Font));
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public void __Gen_Delegate_Imp2641(object p0, CodeStage.AdvanecedFPSCounter.Label.LabelAnchor p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.Push(state, (object)p1);
				PCall(state, 2, 0, errorFunc);
				LuaAPI.lua_settop(state, errorFunc - 1);
			}
		}

		public System.Collections.IEnumerator __Gen_Delegate_Imp2642(object p0, KeyCode p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.Push(state, (object)p1);
				PCall(state, 2, 1, errorFunc);
				var result = (System.Collections.IEnumerator)translator.GetObject(state, errorFunc + 1, typeof(System.Collections.IEnumerator));
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public string __Gen_Delegate_Imp2643(Color32 p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.Push(state, (object)p0);
				PCall(state, 1, 1, errorFunc);
				// lua_tostring turns a numeric result into its text form. It yields null when the
				// result is neither a string nor a number, such as nil.
				string result = LuaAPI.lua_tostring(state, errorFunc + 1);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public CodeStage.AdvanecedFPSCounter.Label.LabelAnchor __Gen_Delegate_Imp2644(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				// Same shape as __Gen_Delegate_Imp2638: one object argument through PushAny and an
				// enum result through Get<T>.
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				PCall(state, 1, 1, errorFunc);
				CodeStage.AdvanecedFPSCounter.Label.LabelAnchor result;
				translator.Get<CodeStage.AdvanecedFPSCounter.Label.LabelAnchor>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public System.Collections.Generic.List<DG.Tweening.Tween> __Gen_Delegate_Imp2645(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				PCall(state, 1, 1, errorFunc);
				// The List result comes from GetObject asked for that exact generic type and is
				// then cast to it.
				var result = (System.Collections.Generic.List<DG.Tweening.Tween>)translator.GetObject(state, errorFunc + 1, typeof(System.Collections.Generic.List<DG.Tweening.Tween>));
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public DG.Tweening.Core.TargetType __Gen_Delegate_Imp2646(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				PCall(state, 1, 1, errorFunc);
				DG.Tweening.Core.TargetType result;
				translator.Get<DG.Tweening.Core.TargetType>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public EasyButton.ButtonAnchor __Gen_Delegate_Imp2647(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				PCall(state, 1, 1, errorFunc);
				EasyButton.ButtonAnchor result;
				// Get<T> reads the enum from the result slot. How a nil or mismatched Lua value
				// becomes an enum is left to the translator.
				translator.Get<EasyButton.ButtonAnchor>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public void __Gen_Delegate_Imp2648(object p0, EasyButton.ButtonAnchor p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				// The (object) cast boxes the enum so it goes through the general Push path. The
				// same holds for every enum argument in this class.
				translator.Push(state, (object)p1);
				PCall(state, 2, 0, errorFunc);
				LuaAPI.lua_settop(state, errorFunc - 1);
			}
		}

		public EasyJoystick.JoystickAnchor __Gen_Delegate_Imp2649(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				PCall(state, 1, 1, errorFunc);
				EasyJoystick.JoystickAnchor result;
				translator.Get<EasyJoystick.JoystickAnchor>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public void __Gen_Delegate_Imp2650(object p0, EasyJoystick.JoystickAnchor p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.Push(state, (object)p1);
				// Zero results requested, so nothing is read back and the settop only removes the
				// handler.
				PCall(state, 2, 0, errorFunc);
				LuaAPI.lua_settop(state, errorFunc - 1);
			}
		}

		public EasyJoystick.InteractionType __Gen_Delegate_Imp2651(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				PCall(state, 1, 1, errorFunc);
				EasyJoystick.InteractionType result;
				translator.Get<EasyJoystick.InteractionType>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public void __Gen_Delegate_Imp2652(object p0, EasyJoystick.InteractionType p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.Push(state, (object)p1);
				PCall(state, 2, 0, errorFunc);
				LuaAPI.lua_settop(state, errorFunc - 1);
			}
		}

		public EasyJoystick.PropertiesInfluenced __Gen_Delegate_Imp2653(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				PCall(state, 1, 1, errorFunc);
				EasyJoystick.PropertiesInfluenced result;
				translator.Get<EasyJoystick.PropertiesInfluenced>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public void __Gen_Delegate_Imp2654(object p0, EasyJoystick.PropertiesInfluenced p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.Push(state, (object)p1);
				PCall(state, 2, 0, errorFunc);
				LuaAPI.lua_settop(state, errorFunc - 1);
			}
		}

		public Vector3 __Gen_Delegate_Imp2655(object p0, EasyJoystick.AxisInfluenced p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.Push(state, (object)p1);
				PCall(state, 2, 1, errorFunc);
				Vector3 result;
				// Get with the type taken from the out variable reads the result as a Vector3.
				translator.Get(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		/// <summary>
		/// Six arguments are pushed left to right, so Lua receives p0 through p5 in order, each
		/// through the pusher matching its declared type.
		/// </summary>
		public void __Gen_Delegate_Imp2656(object p0, object p1, EasyJoystick.PropertiesInfluenced p2, Vector3 p3, float p4, object p5)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.PushAny(state, p1);
				translator.Push(state, (object)p2);
				translator.PushUnityEngineVector3(state, p3);
				LuaAPI.lua_pushnumber(state, p4);
				translator.PushAny(state, p5);
				// The count passed to PCall must equal the number of pushes. Otherwise the
				// protected call would pick a wrong slot as the function and misread the
				// arguments.
				PCall(state, 6, 0, errorFunc);
				LuaAPI.lua_settop(state, errorFunc - 1);
			}
		}

		public void __Gen_Delegate_Imp2657(object p0, object p1, EasyJoystick.AxisInfluenced p2, float p3, float p4, float p5)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				// Two independent object arguments, each routed by its own runtime type through
				// PushAny.
				translator.PushAny(state, p1);
				translator.Push(state, (object)p2);
				LuaAPI.lua_pushnumber(state, p3);
				LuaAPI.lua_pushnumber(state, p4);
				LuaAPI.lua_pushnumber(state, p5);
				// Six pushes, six arguments, zero results: the three floats travel as Lua numbers
				// after the enum.
				PCall(state, 6, 0, errorFunc);
				LuaAPI.lua_settop(state, errorFunc - 1);
			}
		}

		public float __Gen_Delegate_Imp2658(object p0, object p1, EasyJoystick.AxisInfluenced p2)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.PushAny(state, p1);
				translator.Push(state, (object)p2);
				PCall(state, 3, 1, errorFunc);
				// lua_tonumber yields 0 for a result that is not a number or numeric string. The
				// double is then narrowed to float, so digits beyond float precision are lost.
				float result = (float)LuaAPI.lua_tonumber(state, errorFunc + 1);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		/// <summary>
		/// Eight arguments in parameter order: the three Vector2 values go through the dedicated
		/// Vector2 pusher, and the bool through lua_pushboolean.
		/// </summary>
		public void __Gen_Delegate_Imp2659(object p0, EasyTouch.GestureType p1, Vector2 p2, Vector2 p3, Vector2 p4, float p5, bool p6, float p7)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.Push(state, (object)p1);
				translator.PushUnityEngineVector2(state, p2);
				translator.PushUnityEngineVector2(state, p3);
				translator.PushUnityEngineVector2(state, p4);
				LuaAPI.lua_pushnumber(state, p5);
				LuaAPI.lua_pushboolean(state, p6);
				LuaAPI.lua_pushnumber(state, p7);
				PCall(state, 8, 0, errorFunc);
				LuaAPI.lua_settop(state, errorFunc - 1);
			}
		}

		/// <summary>
		/// The ref parameter is handled as an extra return value. Lua gets the Finger as its second
		/// argument and is expected to return the bool first and the updated Finger second, which
		/// is why two results are requested.
		/// </summary>
		public bool __Gen_Delegate_Imp2660(object p0, ref Finger p1, bool p2)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.Push(state, (object)p1);
				LuaAPI.lua_pushboolean(state, p2);
				// With two results, the first lands at errorFunc + 1 and the second at errorFunc +
				// 2. If Lua returns only one value, the second slot holds nil.
				PCall(state, 3, 2, errorFunc);
				// p1 is overwritten from the second result on every call, so the caller gets back
				// whatever GetObject converts from that slot, even if Lua did not change it.
				p1 = (Finger)translator.GetObject(state, errorFunc + 2, typeof(Finger));
				bool result = LuaAPI.lua_toboolean(state, errorFunc + 1);
				// Both result reads must come before this line, because it discards both result
				// slots along with the handler.
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public EasyTouch.SwipeType __Gen_Delegate_Imp2661(object p0, Vector2 p1, Vector2 p2)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.PushUnityEngineVector2(state, p1);
				translator.PushUnityEngineVector2(state, p2);
				PCall(state, 3, 1, errorFunc);
				EasyTouch.SwipeType result;
				translator.Get<EasyTouch.SwipeType>(state, errorFunc + 1, out result);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public float __Gen_Delegate_Imp2662(object p0, Vector2 p1, Vector2 p2)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				translator.PushUnityEngineVector2(state, p1);
				translator.PushUnityEngineVector2(state, p2);
				PCall(state, 3, 1, errorFunc);
				float result = (float)LuaAPI.lua_tonumber(state, errorFunc + 1);
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public Finger __Gen_Delegate_Imp2663(object p0, int p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(state, p0);
				// The int is pushed with xlua_pushinteger, not the lua_pushnumber route used for
				// floats in this class.
				LuaAPI.xlua_pushinteger(state, p1);
				PCall(state, 2, 1, errorFunc);
				var result = (Finger)translator.GetObject(state, errorFunc + 1, typeof(Finger));
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public Camera __Gen_Delegate_Imp2664(int p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				// One integer argument and a Camera result read through GetObject with the Camera
				// type and a cast.
				LuaAPI.xlua_pushinteger(state, p0);
				PCall(state, 1, 1, errorFunc);
				var result = (Camera)translator.GetObject(state, errorFunc + 1, typeof(Camera));
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}

		public GameObject __Gen_Delegate_Imp2665()
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr state = luaEnv.rawL;
				int errorFunc = LuaAPI.pcall_prepare(state, errorFuncRef, luaReference);
				ObjectTranslator translator = luaEnv.translator;
				// Same zero-argument shape as __Gen_Delegate_Imp2637. The lock statement releases
				// the lock when the block exits, also on an exception.
				PCall(state, 0, 1, errorFunc);
				var result = (GameObject)translator.GetObject(state, errorFunc + 1, typeof(GameObject));
				LuaAPI.lua_settop(state, errorFunc - 1);
				return result;
			}
		}
	}
}
