namespace XLua
{
    using System;
    using System.Collections.Generic;
    using LuaAPI = XLua.LuaDLL.Lua;
	public partial class DelegateBridge : DelegateBridgeBase
	{
        
        public void __Gen_Delegate_Imp1154(object p0, ref HKSpriteData p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                p1 = (HKSpriteData)translator.GetObject(L, errFunc + 1, typeof(HKSpriteData));
				
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public HKMercenL __Gen_Delegate_Imp1155(object p0, object p1, HKSpriteDefine.HKSpritePower p2, UnityEngine.Vector3 p3)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                
                
                int __gen_error = PCall(L, 4, 1, errFunc);
                HKMercenL __gen_ret = (HKMercenL)translator.GetObject(L, errFunc + 1, typeof(HKMercenL));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public HKLadderRankingRewardVo __Gen_Delegate_Imp1156(object p0, int p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                HKLadderRankingRewardVo __gen_ret = (HKLadderRankingRewardVo)translator.GetObject(L, errFunc + 1, typeof(HKLadderRankingRewardVo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public HKLadderScoreRewardVo __Gen_Delegate_Imp1157(object p0, int p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                HKLadderScoreRewardVo __gen_ret = (HKLadderScoreRewardVo)translator.GetObject(L, errFunc + 1, typeof(HKLadderScoreRewardVo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public void __Gen_Delegate_Imp1158(object p0, int p1, object p2, float p3)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                
                
                int __gen_error = PCall(L, 4, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public void __Gen_Delegate_Imp1159(object p0, HKModuleDefine.moduleType p1, bool p2)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                
                
                int __gen_error = PCall(L, 3, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public bool __Gen_Delegate_Imp1160(object p0, HKModuleDefine.moduleType p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public bool __Gen_Delegate_Imp1161(object p0, HKModuleDefine.moduleType p1, bool p2)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public HKTitleBaseData __Gen_Delegate_Imp1162(object p0, int p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                HKTitleBaseData __gen_ret = (HKTitleBaseData)translator.GetObject(L, errFunc + 1, typeof(HKTitleBaseData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public void __Gen_Delegate_Imp1163(object p0, HKRankingListDefine.Type p1, object p2)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                
                
                int __gen_error = PCall(L, 3, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public System.Collections.Generic.List<HKRankingListData_New> __Gen_Delegate_Imp1164(object p0, HKRankingListDefine.Type p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                System.Collections.Generic.List<HKRankingListData_New> __gen_ret = (System.Collections.Generic.List<HKRankingListData_New>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HKRankingListData_New>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public int __Gen_Delegate_Imp1165(object p0, HKRankingListDefine.Type p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public void __Gen_Delegate_Imp1166(object p0, HKRankingListDefine.Type p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = PCall(L, 2, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public bool __Gen_Delegate_Imp1167(object p0, HKRankingListDefine.Type p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public void __Gen_Delegate_Imp1168(object p0, HKRankingListDefine.Type p1, int p2)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                
                int __gen_error = PCall(L, 3, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public void __Gen_Delegate_Imp1169(object p0, HKRankingListDefine.Type p1, long p2)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaAPI.lua_pushint64(L, p2);
                
                
                int __gen_error = PCall(L, 3, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public System.Collections.Generic.List<table_ranks_info> __Gen_Delegate_Imp1170(object p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                System.Collections.Generic.List<table_ranks_info> __gen_ret = (System.Collections.Generic.List<table_ranks_info>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_ranks_info>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public System.Collections.Generic.List<table_ranks_info> __Gen_Delegate_Imp1171(object p0, HKRankingDataManager_New.RankShowType p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                System.Collections.Generic.List<table_ranks_info> __gen_ret = (System.Collections.Generic.List<table_ranks_info>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<table_ranks_info>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public HKUIRankingListWindow_New __Gen_Delegate_Imp1172(object p0, HKRankingDataManager_New.RankShowType p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                HKUIRankingListWindow_New __gen_ret = (HKUIRankingListWindow_New)translator.GetObject(L, errFunc + 1, typeof(HKUIRankingListWindow_New));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public CymeRix.HKModel.HKSceneInfo.HKSceneInfoItem __Gen_Delegate_Imp1173(object p0, object p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                CymeRix.HKModel.HKSceneInfo.HKSceneInfoItem __gen_ret = (CymeRix.HKModel.HKSceneInfo.HKSceneInfoItem)translator.GetObject(L, errFunc + 1, typeof(CymeRix.HKModel.HKSceneInfo.HKSceneInfoItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public void __Gen_Delegate_Imp1174(int p0, int p1, int p2)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                
                int __gen_error = PCall(L, 3, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public HKInstance_Base __Gen_Delegate_Imp1175(object p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                HKInstance_Base __gen_ret = (HKInstance_Base)translator.GetObject(L, errFunc + 1, typeof(HKInstance_Base));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public HKSceneStateBaseModel __Gen_Delegate_Imp1176(object p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                HKSceneStateBaseModel __gen_ret = (HKSceneStateBaseModel)translator.GetObject(L, errFunc + 1, typeof(HKSceneStateBaseModel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public UnityEngine.AsyncOperation __Gen_Delegate_Imp1177(object p0, object p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                
                int __gen_error = PCall(L, 2, 1, errFunc);
                UnityEngine.AsyncOperation __gen_ret = (UnityEngine.AsyncOperation)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.AsyncOperation));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public table_skill __Gen_Delegate_Imp1178(object p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                table_skill __gen_ret = (table_skill)translator.GetObject(L, errFunc + 1, typeof(table_skill));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public HKSpellLocalData __Gen_Delegate_Imp1179(object p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                HKSpellLocalData __gen_ret = (HKSpellLocalData)translator.GetObject(L, errFunc + 1, typeof(HKSpellLocalData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public HKSpellDefine.SpellPlayStage __Gen_Delegate_Imp1180(object p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                HKSpellDefine.SpellPlayStage __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public void __Gen_Delegate_Imp1181(object p0, HKSpellDefine.SpellPlayStage p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = PCall(L, 2, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public Assets.CymeRix.HKModel.HKUI.L.UILogicType __Gen_Delegate_Imp1182(object p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                Assets.CymeRix.HKModel.HKUI.L.UILogicType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public void __Gen_Delegate_Imp1183(object p0, Assets.CymeRix.HKModel.HKUI.L.UILogicType p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = PCall(L, 2, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public HKSpellDefine.SpellShortKey __Gen_Delegate_Imp1184(object p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                HKSpellDefine.SpellShortKey __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public void __Gen_Delegate_Imp1185(object p0, HKSpellDefine.SpellShortKey p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = PCall(L, 2, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public SkillBuffInfo __Gen_Delegate_Imp1186(object p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = PCall(L, 1, 1, errFunc);
                SkillBuffInfo __gen_ret = (SkillBuffInfo)translator.GetObject(L, errFunc + 1, typeof(SkillBuffInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public System.Collections.Generic.Dictionary<int, int> __Gen_Delegate_Imp1187(object p0, object p1, object p2, int p3, int p4, int p5)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                LuaAPI.xlua_pushinteger(L, p5);
                
                
                int __gen_error = PCall(L, 6, 1, errFunc);
                System.Collections.Generic.Dictionary<int, int> __gen_ret = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, int>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public System.Collections.Generic.List<UnityEngine.GameObject> __Gen_Delegate_Imp1188(object p0, object p1, object p2)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                System.Collections.Generic.List<UnityEngine.GameObject> __gen_ret = (System.Collections.Generic.List<UnityEngine.GameObject>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public System.Collections.Generic.List<UnityEngine.GameObject> __Gen_Delegate_Imp1189(object p0, float p1, float p2, float p3, bool p4)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                
                
                int __gen_error = PCall(L, 5, 1, errFunc);
                System.Collections.Generic.List<UnityEngine.GameObject> __gen_ret = (System.Collections.Generic.List<UnityEngine.GameObject>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public void __Gen_Delegate_Imp1190(object p0, float p1, float p2, float p3, UnityEngine.Vector3 p4)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                translator.PushUnityEngineVector3(L, p4);
                
                
                int __gen_error = PCall(L, 5, 0, errFunc);
                
                
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public HKAttackParams __Gen_Delegate_Imp1191(object p0, object p1, object p2)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                
                int __gen_error = PCall(L, 3, 1, errFunc);
                HKAttackParams __gen_ret = (HKAttackParams)translator.GetObject(L, errFunc + 1, typeof(HKAttackParams));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
    }
}
