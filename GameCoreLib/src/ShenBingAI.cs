/*
 * Empty MonoBehaviour exposed to Lua and marked for hotfix.
 */
using UnityEngine;

using XLua;

[Hotfix]
[LuaCallCSharp]
public class ShenBingAI : MonoBehaviour 
{

}
