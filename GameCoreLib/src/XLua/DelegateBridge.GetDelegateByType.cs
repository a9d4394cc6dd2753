/*
 * Maps a requested delegate type to a new delegate over one of this bridge's numbered
 * __Gen_Delegate_Imp adapters, so the Lua function the bridge holds can be handed to C# code as
 * that type. The method is one long chain of if-tests on the Type object, checked top to bottom,
 * and the first equal type returns at once. Many types with the same parameters and return type
 * reuse one adapter, so the adapter number shows which types share marshalling. Every delegate
 * returned has this bridge as its target.
 */
using System;
using System.Collections.Generic;
using GameCoreLib;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
		/// <summary>
		/// Returns a new delegate of exactly the requested type, bound to this bridge instance, or
		/// null if the type is not listed here. Each call builds a fresh delegate object, so two
		/// calls with the same type give delegates that are equal by target and method but are not
		/// the same reference.
		/// </summary>
		public override Delegate GetDelegateByType(Type type)
        {
			// Matching uses exact Type equality, not IsAssignableFrom. A derived or closed generic
			// type that is not spelled out below falls through to null, even when its signature
			// matches a listed one.
			if (type == typeof(System.Action<IEventObject>))
			{
				// Each branch wraps one of the numbered __Gen_Delegate_Imp methods. A delegate
				// type can only be built here if its signature matches that method exactly, so a
				// new delegate type needs a method with the same parameter and return types.
				return new System.Action<IEventObject>(__Gen_Delegate_Imp0);
			}

			if (type == typeof(UIPopupList.LegacyEvent))
			{
				// Many unrelated delegate types share __Gen_Delegate_Imp1 because their signatures
				// are identical. Changing the parameters of any one of these delegate types means
				// it can no longer share this method, and the constructor call will stop
				// compiling.
				return new UIPopupList.LegacyEvent(__Gen_Delegate_Imp1);
			}

			// CameraPathAnimator's custom-event handler and CameraPathEventList's point handler
			// are different nested types. Each needs its own test even though both end in
			// __Gen_Delegate_Imp1, because a Type comparison never treats them as the same.
			if (type == typeof(CameraPathAnimator.AnimationCustomEventHandler))
			{
				return new CameraPathAnimator.AnimationCustomEventHandler(__Gen_Delegate_Imp1);
			}

			if (type == typeof(CameraPathEventList.CameraPathEventPointHandler))
			{
				return new CameraPathEventList.CameraPathEventPointHandler(__Gen_Delegate_Imp1);
			}

			// OnError is nested two levels deep, and the test names the full nesting. An OnError
			// type declared in some other class would not match.
			if (type == typeof(SQLiteDatabase.SQLiteEventListener.OnError))
			{
				return new SQLiteDatabase.SQLiteEventListener.OnError(__Gen_Delegate_Imp1);
			}

			// HKWWWResouseLoad.txtLoad and HKLoadFile.LoadFileOverHandle sit with the UI and
			// database callbacks on __Gen_Delegate_Imp1. A loader callback and a popup-list
			// callback therefore reach the bridge through the same code path.
			if (type == typeof(HKWWWResouseLoad.txtLoad))
			{
				return new HKWWWResouseLoad.txtLoad(__Gen_Delegate_Imp1);
			}

			if (type == typeof(HKLoadFile.LoadFileOverHandle))
			{
				return new HKLoadFile.LoadFileOverHandle(__Gen_Delegate_Imp1);
			}

			// The three EasyButton handlers for down, press and up all come back as
			// __Gen_Delegate_Imp1 delegates. Asking for all three gives three separate delegate
			// objects that run the same Lua function.
			if (type == typeof(EasyButton.ButtonDownHandler))
			{
				return new EasyButton.ButtonDownHandler(__Gen_Delegate_Imp1);
			}

			if (type == typeof(EasyButton.ButtonPressHandler))
			{
				return new EasyButton.ButtonPressHandler(__Gen_Delegate_Imp1);
			}

			if (type == typeof(EasyButton.ButtonUpHandler))
			{
				return new EasyButton.ButtonUpHandler(__Gen_Delegate_Imp1);
			}

			if (type == typeof(UIDrawCall.OnRenderCallback))
			{
				// __Gen_Delegate_Imp2 is used only for this NGUI render callback, so its signature
				// must track UIDrawCall.OnRenderCallback alone.
				return new UIDrawCall.OnRenderCallback(__Gen_Delegate_Imp2);
			}

			if (type == typeof(XLua.LuaDLL.lua_CSFunction))
			{
				// The Lua C-function delegate type is routed through the same bridge as game
				// callbacks. Any change to XLua.LuaDLL.lua_CSFunction's signature has to be
				// mirrored in __Gen_Delegate_Imp3.
				return new XLua.LuaDLL.lua_CSFunction(__Gen_Delegate_Imp3);
			}

			// ObjectCheck and ObjectCast have adapters of their own, __Gen_Delegate_Imp4 and
			// __Gen_Delegate_Imp5, so neither shares marshalling with any other type listed here.
			if (type == typeof(ObjectCheck))
			{
				return new ObjectCheck(__Gen_Delegate_Imp4);
			}

			if (type == typeof(ObjectCast))
			{
				return new ObjectCast(__Gen_Delegate_Imp5);
			}

			if (type == typeof(LuaEnv.CustomLoader))
			{
				// The custom loader delegate must keep the same signature as __Gen_Delegate_Imp6,
				// or this mapping cannot be built.
				return new LuaEnv.CustomLoader(__Gen_Delegate_Imp6);
			}

			if (type == typeof(UnityEngine.Events.UnityAction))
			{
				// This begins the largest group. Every delegate type from here to the
				// UIPanel.OnGeometryUpdated branch shares __Gen_Delegate_Imp7, so all of them must
				// keep the same parameter list and return type as that method.
				return new UnityEngine.Events.UnityAction(__Gen_Delegate_Imp7);
			}

			// System.Action is built from __Gen_Delegate_Imp7 further down, so that adapter takes
			// no arguments and returns nothing. Every type in this group is therefore a
			// parameterless void callback.
			if (type == typeof(CameraPath.RecalculateCurvesHandler))
			{
				return new CameraPath.RecalculateCurvesHandler(__Gen_Delegate_Imp7);
			}

			if (type == typeof(CameraPath.CleanUpListsHandler))
			{
				return new CameraPath.CleanUpListsHandler(__Gen_Delegate_Imp7);
			}

			// The eight CameraPathAnimator handlers from started to point-reached are separate
			// nested types, each tested once. A Lua function attached to any of them, such as the
			// looped handler, runs with no arguments.
			if (type == typeof(CameraPathAnimator.AnimationStartedEventHandler))
			{
				return new CameraPathAnimator.AnimationStartedEventHandler(__Gen_Delegate_Imp7);
			}

			if (type == typeof(CameraPathAnimator.AnimationPausedEventHandler))
			{
				return new CameraPathAnimator.AnimationPausedEventHandler(__Gen_Delegate_Imp7);
			}

			if (type == typeof(CameraPathAnimator.AnimationStoppedEventHandler))
			{
				return new CameraPathAnimator.AnimationStoppedEventHandler(__Gen_Delegate_Imp7);
			}

			if (type == typeof(CameraPathAnimator.AnimationFinishedEventHandler))
			{
				return new CameraPathAnimator.AnimationFinishedEventHandler(__Gen_Delegate_Imp7);
			}

			if (type == typeof(CameraPathAnimator.AnimationLoopedEventHandler))
			{
				return new CameraPathAnimator.AnimationLoopedEventHandler(__Gen_Delegate_Imp7);
			}

			// AnimationPointReachedEventHandler takes no arguments here.
			// AnimationPointReachedWithNumberEventHandler, further down, goes to
			// __Gen_Delegate_Imp13 and so carries an int.
			if (type == typeof(CameraPathAnimator.AnimationPingPongEventHandler))
			{
				return new CameraPathAnimator.AnimationPingPongEventHandler(__Gen_Delegate_Imp7);
			}

			if (type == typeof(CameraPathAnimator.AnimationPointReachedEventHandler))
			{
				return new CameraPathAnimator.AnimationPointReachedEventHandler(__Gen_Delegate_Imp7);
			}

			if (type == typeof(System.Action))
			{
				// System.Action is listed among game-specific handlers. Because matching is exact,
				// only a request for System.Action itself reaches this branch, not a game delegate
				// that happens to take no arguments.
				return new System.Action(__Gen_Delegate_Imp7);
			}

			// HKSpriteL's rotate-finish and move-to-point-finish handles are plain completion
			// signals here. No position and no sprite reach the bridge through this mapping.
			if (type == typeof(HKSpriteL.RotateFinishHandle))
			{
				return new HKSpriteL.RotateFinishHandle(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKSpriteL.MoveToPointFinishHandle))
			{
				return new HKSpriteL.MoveToPointFinishHandle(__Gen_Delegate_Imp7);
			}

			// RequestMessageAllBackHandle is also parameterless here, so the Lua function gets no
			// arguments when it fires.
			if (type == typeof(HKNetBackMessagePackage.RequestMessageAllBackHandle))
			{
				return new HKNetBackMessagePackage.RequestMessageAllBackHandle(__Gen_Delegate_Imp7);
			}

			// HKToolsUtil's delay and move-finish handles share the adapter, so a Lua function
			// given for either one runs with an empty argument list.
			if (type == typeof(HKToolsUtil.DelayExecuteHandle))
			{
				return new HKToolsUtil.DelayExecuteHandle(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKToolsUtil.MoveFinishHandle))
			{
				return new HKToolsUtil.MoveFinishHandle(__Gen_Delegate_Imp7);
			}

			// EventDelegate.Callback falls in the same parameterless group, so NGUI events bound
			// to Lua carry no sender through this path.
			if (type == typeof(EventDelegate.Callback))
			{
				return new EventDelegate.Callback(__Gen_Delegate_Imp7);
			}

			// EasyTouch's ready handler and VirtualScreen's resize handler take no arguments. The
			// EasyTouch gesture handlers further down use __Gen_Delegate_Imp66 instead.
			if (type == typeof(EasyTouch.EasyTouchIsReadyHandler))
			{
				return new EasyTouch.EasyTouchIsReadyHandler(__Gen_Delegate_Imp7);
			}

			if (type == typeof(VirtualScreen.On_ScreenResizeHandler))
			{
				return new VirtualScreen.On_ScreenResizeHandler(__Gen_Delegate_Imp7);
			}

			// vp_Timer.Callback is the timer callback without an argument. Its sibling
			// vp_Timer.ArgCallback is mapped to __Gen_Delegate_Imp50 and receives an object.
			if (type == typeof(vp_Timer.Callback))
			{
				return new vp_Timer.Callback(__Gen_Delegate_Imp7);
			}

			// The load-finish handles for bullet data and monster data are completion signals with
			// no payload under __Gen_Delegate_Imp7.
			if (type == typeof(HKBulletDataManager.LoadBulletDataFinishHandle))
			{
				return new HKBulletDataManager.LoadBulletDataFinishHandle(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKSpriteBaseModelManager.LoadMonsterDataFinishHandle))
			{
				return new HKSpriteBaseModelManager.LoadMonsterDataFinishHandle(__Gen_Delegate_Imp7);
			}

			// HKActivityObjectBaseItem.Operation and HKGuideManager.OnGuideFinish also use the
			// parameterless adapter. HKGuideManager's OnStepFinish and DialogFinish use
			// __Gen_Delegate_Imp111 instead.
			if (type == typeof(HKActivityObjectBaseItem.Operation))
			{
				return new HKActivityObjectBaseItem.Operation(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKGuideManager.OnGuideFinish))
			{
				return new HKGuideManager.OnGuideFinish(__Gen_Delegate_Imp7);
			}

			// The record and ranking click delegates of the hunt-kill window are separate nested
			// types of one class. Each needs its own test even though both map to the same
			// adapter.
			if (type == typeof(HKUIHuntKillDetailWindow.OnRecordBtnClickDelegate))
			{
				return new HKUIHuntKillDetailWindow.OnRecordBtnClickDelegate(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKUIHuntKillDetailWindow.OnRankingBtnClickDelegate))
			{
				return new HKUIHuntKillDetailWindow.OnRankingBtnClickDelegate(__Gen_Delegate_Imp7);
			}

			// From here to HKOtherHeroItemTip, the add-hero, close, create-hero, melting and
			// recruit-close delegates all fire with no arguments when they are bound to Lua.
			if (type == typeof(HKHuntKillMatchItem.OnAddHeroClickDelegate))
			{
				return new HKHuntKillMatchItem.OnAddHeroClickDelegate(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKUIItemInfomationWindow.OnWinCloseDelegate))
			{
				return new HKUIItemInfomationWindow.OnWinCloseDelegate(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKUISelectRoleItem.OnCreateHeroClickDelegate))
			{
				return new HKUISelectRoleItem.OnCreateHeroClickDelegate(__Gen_Delegate_Imp7);
			}

			// HKUIMeltingItem and HKUIMeltingListItem report a change without passing what changed
			// when their handler is built here.
			if (type == typeof(HKUIMeltingItem.OnSingleChangeDelegate))
			{
				return new HKUIMeltingItem.OnSingleChangeDelegate(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKUIMeltingListItem.OnListItemChangeDelegate))
			{
				return new HKUIMeltingListItem.OnListItemChangeDelegate(__Gen_Delegate_Imp7);
			}

			// Three delegates from the mercenary recruit and box screens share the simple name
			// OnUICloseDelegate. Each is a distinct nested type and is tested by its full name.
			if (type == typeof(HKMercenRecruitItemDetail.OnUICloseDelegate))
			{
				return new HKMercenRecruitItemDetail.OnUICloseDelegate(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKMercenRecruitTenDetail.OnUICloseDelegate))
			{
				return new HKMercenRecruitTenDetail.OnUICloseDelegate(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKMercenBoxOpenUI.OnUICloseDelegate))
			{
				return new HKMercenBoxOpenUI.OnUICloseDelegate(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKOtherHeroItemTip.OnItemTipCloseDelegate))
			{
				return new HKOtherHeroItemTip.OnItemTipCloseDelegate(__Gen_Delegate_Imp7);
			}

			// HKSkillOpenUI's tween-finished delegate and HKHeroInfoWindow's stop-showing delegate
			// are likewise void callbacks with no parameters.
			if (type == typeof(HKSkillOpenUI.OnTweenFinishedDelegate))
			{
				return new HKSkillOpenUI.OnTweenFinishedDelegate(__Gen_Delegate_Imp7);
			}

			if (type == typeof(HKHeroInfoWindow.OnStopShowGradeWinCountTimeDelegate))
			{
				return new HKHeroInfoWindow.OnStopShowGradeWinCountTimeDelegate(__Gen_Delegate_Imp7);
			}

			// AdvenceListContent.OnReadyDelegate is parameterless. Its sibling OnItemClickDelegate
			// is mapped to __Gen_Delegate_Imp88 together with BaseListItem's click delegate.
			if (type == typeof(AdvenceListContent.OnReadyDelegate))
			{
				return new AdvenceListContent.OnReadyDelegate(__Gen_Delegate_Imp7);
			}

			// SpringPanel.OnFinished and SpringPosition.OnFinished have the same simple name but
			// belong to different classes. Each is tested separately, and both map to
			// __Gen_Delegate_Imp7.
			if (type == typeof(SpringPanel.OnFinished))
			{
				return new SpringPanel.OnFinished(__Gen_Delegate_Imp7);
			}

			// UIGrid.OnReposition and UITable.OnReposition pass no arguments here, so no grid or
			// table reference reaches the Lua function through this mapping.
			if (type == typeof(UIGrid.OnReposition))
			{
				return new UIGrid.OnReposition(__Gen_Delegate_Imp7);
			}

			// UIProgressBar.OnDragFinished and UIScrollView.OnDragNotification are also void
			// callbacks with no arguments here.
			if (type == typeof(UIProgressBar.OnDragFinished))
			{
				return new UIProgressBar.OnDragFinished(__Gen_Delegate_Imp7);
			}

			if (type == typeof(UIScrollView.OnDragNotification))
			{
				return new UIScrollView.OnDragNotification(__Gen_Delegate_Imp7);
			}

			if (type == typeof(UITable.OnReposition))
			{
				return new UITable.OnReposition(__Gen_Delegate_Imp7);
			}

			// UIWidget.OnDimensionsChanged fires without sizes through this mapping. UIWidget's
			// other delegates, OnPostFillCallback and HitCheck, use __Gen_Delegate_Imp179 and
			// __Gen_Delegate_Imp180.
			if (type == typeof(UIWidget.OnDimensionsChanged))
			{
				return new UIWidget.OnDimensionsChanged(__Gen_Delegate_Imp7);
			}

			if (type == typeof(SpringPosition.OnFinished))
			{
				return new SpringPosition.OnFinished(__Gen_Delegate_Imp7);
			}

			// OnScreenResize and OnCustomInput are the two UICamera types in this parameterless
			// group. UICamera's other delegate types are paired with UIEventListener further down.
			if (type == typeof(UICamera.OnScreenResize))
			{
				return new UICamera.OnScreenResize(__Gen_Delegate_Imp7);
			}

			if (type == typeof(UICamera.OnCustomInput))
			{
				return new UICamera.OnCustomInput(__Gen_Delegate_Imp7);
			}

			// UIPanel.OnGeometryUpdated is the last type in the __Gen_Delegate_Imp7 group.
			// UIPanel.OnClippingMoved is the last branch of the whole chain and has an adapter of
			// its own.
			if (type == typeof(UIPanel.OnGeometryUpdated))
			{
				return new UIPanel.OnGeometryUpdated(__Gen_Delegate_Imp7);
			}

			if (type == typeof(RenderHeads.Media.AVProVideo.MediaPlayer.ProcessExtractedFrame))
			{
				// The AVProVideo types each get their own method because their argument types are
				// unique to that library.
				return new RenderHeads.Media.AVProVideo.MediaPlayer.ProcessExtractedFrame(__Gen_Delegate_Imp8);
			}

			if (type == typeof(UnityEngine.Events.UnityAction<RenderHeads.Media.AVProVideo.StreamParser, RenderHeads.Media.AVProVideo.StreamParserEvent.EventType>))
			{
				// Closed generic UnityAction types match only with these exact type arguments. A
				// UnityAction with other type arguments falls through to null.
				return new UnityEngine.Events.UnityAction<RenderHeads.Media.AVProVideo.StreamParser, RenderHeads.Media.AVProVideo.StreamParserEvent.EventType>(__Gen_Delegate_Imp9);
			}

			// The MediaPlayer event action carries three arguments: the player, the event type and
			// an error code. __Gen_Delegate_Imp10 therefore takes all three.
			if (type == typeof(UnityEngine.Events.UnityAction<RenderHeads.Media.AVProVideo.MediaPlayer, RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType, RenderHeads.Media.AVProVideo.ErrorCode>))
			{
				return new UnityEngine.Events.UnityAction<RenderHeads.Media.AVProVideo.MediaPlayer, RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType, RenderHeads.Media.AVProVideo.ErrorCode>(__Gen_Delegate_Imp10);
			}

			if (type == typeof(CameraPath.PathPointAddedHandler))
			{
				// The point-added and point-removed handlers share __Gen_Delegate_Imp11, so their
				// signatures must stay identical.
				return new CameraPath.PathPointAddedHandler(__Gen_Delegate_Imp11);
			}

			// Adding a path point and removing one both run __Gen_Delegate_Imp11. A bridge asked
			// for both types hands out two objects that run the same Lua function.
			if (type == typeof(CameraPath.PathPointRemovedHandler))
			{
				return new CameraPath.PathPointRemovedHandler(__Gen_Delegate_Imp11);
			}

			if (type == typeof(CameraPath.CheckStartPointCullHandler))
			{
				// Both cull handlers, the delay handler and System.Action<float> share
				// __Gen_Delegate_Imp12. A new one-float callback can reuse it only if its
				// parameter and return types match exactly.
				return new CameraPath.CheckStartPointCullHandler(__Gen_Delegate_Imp12);
			}

			if (type == typeof(CameraPath.CheckEndPointCullHandler))
			{
				return new CameraPath.CheckEndPointCullHandler(__Gen_Delegate_Imp12);
			}

			// CameraPathDelayList's delay handler joins the float group. System.Action<float>
			// below is built from __Gen_Delegate_Imp12, so that adapter takes a single float and
			// returns nothing.
			if (type == typeof(CameraPathDelayList.CameraPathDelayEventHandler))
			{
				return new CameraPathDelayList.CameraPathDelayEventHandler(__Gen_Delegate_Imp12);
			}

			// Example: typeof(Action<float>) returns an Action<float> over __Gen_Delegate_Imp12,
			// while typeof(Action<double>) finds no branch and yields null.
			if (type == typeof(System.Action<float>))
			{
				return new System.Action<float>(__Gen_Delegate_Imp12);
			}

			if (type == typeof(CameraPathAnimator.AnimationPointReachedWithNumberEventHandler))
			{
				// System.Action<int> and several click handlers share __Gen_Delegate_Imp13.
				// Changing any of these to take a different argument type means it needs its own
				// method.
				return new CameraPathAnimator.AnimationPointReachedWithNumberEventHandler(__Gen_Delegate_Imp13);
			}

			// System.Action<int> is built from __Gen_Delegate_Imp13, so that adapter takes one int
			// and returns void. Every click handler in this group therefore passes a single int to
			// the bridge.
			if (type == typeof(System.Action<int>))
			{
				return new System.Action<int>(__Gen_Delegate_Imp13);
			}

			// The guild show-detail, card-flip, quantity-change, bounty-task button, more-strong
			// menu, NPC job button and quick-attack reward delegates all use the int adapter. None
			// of them can gain a second parameter and still stay in this group.
			if (type == typeof(HKUIGuildDetailItem.OnShowDetailClickDelegate))
			{
				return new HKUIGuildDetailItem.OnShowDetailClickDelegate(__Gen_Delegate_Imp13);
			}

			if (type == typeof(HKTweenFilpCards.ClickCard))
			{
				return new HKTweenFilpCards.ClickCard(__Gen_Delegate_Imp13);
			}

			if (type == typeof(HKQuantityOptionComponet.OnValueChangeDelegate))
			{
				return new HKQuantityOptionComponet.OnValueChangeDelegate(__Gen_Delegate_Imp13);
			}

			if (type == typeof(HKTaskXuanShangItem.ClickButton))
			{
				return new HKTaskXuanShangItem.ClickButton(__Gen_Delegate_Imp13);
			}

			if (type == typeof(HKMoreStrongChildMenuItem.OnItemClickDelegate))
			{
				return new HKMoreStrongChildMenuItem.OnItemClickDelegate(__Gen_Delegate_Imp13);
			}

			if (type == typeof(HKNpcDialogueJobButton.OnButtonClickDelegate))
			{
				return new HKNpcDialogueJobButton.OnButtonClickDelegate(__Gen_Delegate_Imp13);
			}

			if (type == typeof(HKInstanceQuickAttackRewardItem.ShowItemInfo))
			{
				return new HKInstanceQuickAttackRewardItem.ShowItemInfo(__Gen_Delegate_Imp13);
			}

			if (type == typeof(System.Func<bool>))
			{
				// Func<bool> and the two game delegates below share __Gen_Delegate_Imp14, so each
				// must return bool and take no arguments.
				return new System.Func<bool>(__Gen_Delegate_Imp14);
			}

			// HKForgeEquipItem.TipActionDelegate and HKNavMeshAgentOfSprite.EndNavigate return
			// whatever bool __Gen_Delegate_Imp14 returns, just as System.Func<bool> does.
			if (type == typeof(HKForgeEquipItem.TipActionDelegate))
			{
				return new HKForgeEquipItem.TipActionDelegate(__Gen_Delegate_Imp14);
			}

			if (type == typeof(HKNavMeshAgentOfSprite.EndNavigate))
			{
				return new HKNavMeshAgentOfSprite.EndNavigate(__Gen_Delegate_Imp14);
			}

			// System.Action<System.EventArgs> has its own adapter, __Gen_Delegate_Imp15. An Action
			// over a class derived from EventArgs is a different closed type and does not match.
			if (type == typeof(System.Action<System.EventArgs>))
			{
				return new System.Action<System.EventArgs>(__Gen_Delegate_Imp15);
			}

			if (type == typeof(System.Action<UnityEngine.GameObject>))
			{
				// The GameObject callbacks, including NGUI VoidDelegate for both UIEventListener
				// and UICamera, share __Gen_Delegate_Imp16 and must keep the same single
				// GameObject parameter.
				return new System.Action<UnityEngine.GameObject>(__Gen_Delegate_Imp16);
			}

			// HKFXMoveController's trigger event, HKBulletMove's fly-end and UICenterOnChild's
			// centre callback each hand a GameObject to __Gen_Delegate_Imp16, the adapter
			// System.Action<GameObject> uses.
			if (type == typeof(HKFXMoveController.MoveTriggerEvent))
			{
				return new HKFXMoveController.MoveTriggerEvent(__Gen_Delegate_Imp16);
			}

			if (type == typeof(HKBulletMove.BulletFlyEnd))
			{
				return new HKBulletMove.BulletFlyEnd(__Gen_Delegate_Imp16);
			}

			if (type == typeof(UICenterOnChild.OnCenterCallback))
			{
				return new UICenterOnChild.OnCenterCallback(__Gen_Delegate_Imp16);
			}

			if (type == typeof(UIEventListener.VoidDelegate))
			{
				return new UIEventListener.VoidDelegate(__Gen_Delegate_Imp16);
			}

			if (type == typeof(UICamera.VoidDelegate))
			{
				return new UICamera.VoidDelegate(__Gen_Delegate_Imp16);
			}

			if (type == typeof(gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler))
			{
				// The voice SDK completion handlers are grouped by signature. Join, quit and
				// status updates share one method here, and the later voice handlers are split by
				// their differing parameters.
				return new gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler(__Gen_Delegate_Imp17);
			}

			if (type == typeof(gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler))
			{
				return new gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler(__Gen_Delegate_Imp17);
			}

			if (type == typeof(gcloud_voice.IGCloudVoice.StatusUpdateHandler))
			{
				return new gcloud_voice.IGCloudVoice.StatusUpdateHandler(__Gen_Delegate_Imp17);
			}

			if (type == typeof(gcloud_voice.IGCloudVoice.MemberVoiceHandler))
			{
				return new gcloud_voice.IGCloudVoice.MemberVoiceHandler(__Gen_Delegate_Imp18);
			}

			if (type == typeof(gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler))
			{
				return new gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler(__Gen_Delegate_Imp19);
			}

			if (type == typeof(HKGvoiceManager.OnApplyMessageKeyCompleteDelegate))
			{
				// The HKGvoiceManager delegate reuses the same method as the SDK handler above, so
				// the two delegate types must keep identical signatures.
				return new HKGvoiceManager.OnApplyMessageKeyCompleteDelegate(__Gen_Delegate_Imp19);
			}

			if (type == typeof(gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler))
			{
				return new gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler(__Gen_Delegate_Imp20);
			}

			if (type == typeof(gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler))
			{
				return new gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler(__Gen_Delegate_Imp20);
			}

			if (type == typeof(gcloud_voice.IGCloudVoice.SpeechToTextHandler))
			{
				return new gcloud_voice.IGCloudVoice.SpeechToTextHandler(__Gen_Delegate_Imp20);
			}

			if (type == typeof(HKGvoiceManager.OnUploadReccordFileCompleteDelegate))
			{
				// The manager-level upload and download delegates share __Gen_Delegate_Imp20 with
				// the SDK upload, download and speech-to-text handlers. A signature change on
				// either side breaks this sharing.
				return new HKGvoiceManager.OnUploadReccordFileCompleteDelegate(__Gen_Delegate_Imp20);
			}

			if (type == typeof(HKGvoiceManager.OnDownloadRecordFileCompleteDelegate))
			{
				return new HKGvoiceManager.OnDownloadRecordFileCompleteDelegate(__Gen_Delegate_Imp20);
			}

			// Play-record completion has its own adapter, __Gen_Delegate_Imp21, which it shares
			// only with HKGvoiceManager's matching delegate.
			if (type == typeof(gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler))
			{
				return new gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler(__Gen_Delegate_Imp21);
			}

			if (type == typeof(HKGvoiceManager.OnPlayRecordFilCompleteDelegate))
			{
				return new HKGvoiceManager.OnPlayRecordFilCompleteDelegate(__Gen_Delegate_Imp21);
			}

			// The stream speech-to-text, change-role, room-member-voice and event-update handlers
			// each get a single-use adapter, __Gen_Delegate_Imp22 to __Gen_Delegate_Imp25.
			if (type == typeof(gcloud_voice.IGCloudVoice.StreamSpeechToTextHandler))
			{
				return new gcloud_voice.IGCloudVoice.StreamSpeechToTextHandler(__Gen_Delegate_Imp22);
			}

			if (type == typeof(gcloud_voice.IGCloudVoice.ChangeRoleCompleteHandler))
			{
				return new gcloud_voice.IGCloudVoice.ChangeRoleCompleteHandler(__Gen_Delegate_Imp23);
			}

			if (type == typeof(gcloud_voice.IGCloudVoice.RoomMemberVoiceHandler))
			{
				return new gcloud_voice.IGCloudVoice.RoomMemberVoiceHandler(__Gen_Delegate_Imp24);
			}

			if (type == typeof(gcloud_voice.IGCloudVoice.EventUpdateHandler))
			{
				return new gcloud_voice.IGCloudVoice.EventUpdateHandler(__Gen_Delegate_Imp25);
			}

			// HKSpriteBuff.AddBuffEvent and HKSpellBaseDataL.StageChangeHandle each map to an
			// adapter no other listed type uses. Their signatures are tied only to those adapters.
			if (type == typeof(HKSpriteBuff.AddBuffEvent))
			{
				return new HKSpriteBuff.AddBuffEvent(__Gen_Delegate_Imp26);
			}

			if (type == typeof(HKSpellBaseDataL.StageChangeHandle))
			{
				return new HKSpellBaseDataL.StageChangeHandle(__Gen_Delegate_Imp27);
			}

			// System.Action<table_item_model> matches only that row type. An Action over any other
			// table row type falls through to null.
			if (type == typeof(System.Action<table_item_model>))
			{
				return new System.Action<table_item_model>(__Gen_Delegate_Imp28);
			}

			// Closed generic Action types with List arguments match only on the exact element
			// types shown.
			if (type == typeof(System.Action<bool, ServerBackInfo, List<HKAreaInfo>>))
			{
				return new System.Action<bool, ServerBackInfo, List<HKAreaInfo>>(__Gen_Delegate_Imp29);
			}

			// Action<bool, List<HKServerInfo>> has its own adapter. A List<HKAreaInfo> or an
			// HKServerInfo array in that slot would make a different type that does not match.
			if (type == typeof(System.Action<bool, List<HKServerInfo>>))
			{
				return new System.Action<bool, List<HKServerInfo>>(__Gen_Delegate_Imp30);
			}

			// The three download callbacks each have their own method, so complete, error and
			// progress handlers may differ in signature.
			if (type == typeof(Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadRequest.DownCompleteDelegate))
			{
				return new Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadRequest.DownCompleteDelegate(__Gen_Delegate_Imp31);
			}

			if (type == typeof(Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadRequest.ErrorDelegate))
			{
				return new Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadRequest.ErrorDelegate(__Gen_Delegate_Imp32);
			}

			if (type == typeof(Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadRequest.ProcessDelegate))
			{
				return new Assets.HKAssetBundleManager.Runtime.HKDownload.HKLoadRequest.ProcessDelegate(__Gen_Delegate_Imp33);
			}

			// System.Action<bool> uses __Gen_Delegate_Imp34, and no other listed type shares it.
			// It differs from Func<bool>, which returns a bool instead of taking one.
			if (type == typeof(System.Action<bool>))
			{
				return new System.Action<bool>(__Gen_Delegate_Imp34);
			}

			// The branch-task finish action is keyed on the nested enum type. Because an enum is a
			// value type, __Gen_Delegate_Imp35's parameter must be exactly that enum.
			if (type == typeof(System.Action<HKGQBranchTaskTriggerBase.GQBranchTaskFinishType>))
			{
				return new System.Action<HKGQBranchTaskTriggerBase.GQBranchTaskFinishType>(__Gen_Delegate_Imp35);
			}

			// Action<HKSpriteL> and Action<HKPlayerL> are separate branches with separate
			// adapters, because Type equality compares the closed generic argument exactly.
			if (type == typeof(System.Action<HKSpriteL>))
			{
				return new System.Action<HKSpriteL>(__Gen_Delegate_Imp36);
			}

			// The plot-dialog action passes an int and a table_plot_dialogdata row together in one
			// call to __Gen_Delegate_Imp37.
			if (type == typeof(System.Action<int, table_plot_dialogdata>))
			{
				return new System.Action<int, table_plot_dialogdata>(__Gen_Delegate_Imp37);
			}

			// The four resource actions from here each take a loaded object plus a string. WWW,
			// AssetBundle, byte array and Texture2D have their own adapters, __Gen_Delegate_Imp38
			// to __Gen_Delegate_Imp41.
			if (type == typeof(System.Action<UnityEngine.WWW, string>))
			{
				return new System.Action<UnityEngine.WWW, string>(__Gen_Delegate_Imp38);
			}

			if (type == typeof(System.Action<UnityEngine.AssetBundle, string>))
			{
				return new System.Action<UnityEngine.AssetBundle, string>(__Gen_Delegate_Imp39);
			}

			if (type == typeof(System.Action<byte[], string>))
			{
				return new System.Action<byte[], string>(__Gen_Delegate_Imp40);
			}

			if (type == typeof(System.Action<UnityEngine.Texture2D, string>))
			{
				return new System.Action<UnityEngine.Texture2D, string>(__Gen_Delegate_Imp41);
			}

			// Action<string, string> stands alone on __Gen_Delegate_Imp42. Action<byte[], string>
			// above is a different type and does not match it.
			if (type == typeof(System.Action<string, string>))
			{
				return new System.Action<string, string>(__Gen_Delegate_Imp42);
			}

			if (type == typeof(HKWWWResouseLoad.byteLoad))
			{
				// The byte-load and asset-bundle-load delegates from HKWWWResouseLoad and
				// HKLoadFile are paired on shared methods, so each pair must stay
				// signature-identical.
				return new HKWWWResouseLoad.byteLoad(__Gen_Delegate_Imp43);
			}

			if (type == typeof(HKLoadFile.LoadFileByteOverHandle))
			{
				return new HKLoadFile.LoadFileByteOverHandle(__Gen_Delegate_Imp43);
			}

			// The asset-bundle pair uses __Gen_Delegate_Imp44, apart from the byte pair on
			// __Gen_Delegate_Imp43, even though both pairs come from the same two loader classes.
			if (type == typeof(HKWWWResouseLoad.assetBunldLoad))
			{
				return new HKWWWResouseLoad.assetBunldLoad(__Gen_Delegate_Imp44);
			}

			if (type == typeof(HKLoadFile.LoadFileAssetBundleOverHandle))
			{
				return new HKLoadFile.LoadFileAssetBundleOverHandle(__Gen_Delegate_Imp44);
			}

			// A shader-change action passes the HKChangeShaderBase instance to
			// __Gen_Delegate_Imp45.
			if (type == typeof(System.Action<HKChangeShaderBase>))
			{
				return new System.Action<HKChangeShaderBase>(__Gen_Delegate_Imp45);
			}

			// Action<List<Vector3>> matches only List<UnityEngine.Vector3>. A Vector3 array or a
			// List of Vector2 is a different type and returns null.
			if (type == typeof(System.Action<List<UnityEngine.Vector3>>))
			{
				return new System.Action<List<UnityEngine.Vector3>>(__Gen_Delegate_Imp46);
			}

			// The two three-argument actions differ only in their last type, float against
			// Vector3, so they need different adapters: __Gen_Delegate_Imp47 and
			// __Gen_Delegate_Imp49.
			if (type == typeof(System.Action<string, float, float>))
			{
				return new System.Action<string, float, float>(__Gen_Delegate_Imp47);
			}

			// Action<GameObject, EffectUnit> takes the same EffectUnit type that
			// SceneTrapParamUnit holds, through __Gen_Delegate_Imp48.
			if (type == typeof(System.Action<UnityEngine.GameObject, EffectUnit>))
			{
				return new System.Action<UnityEngine.GameObject, EffectUnit>(__Gen_Delegate_Imp48);
			}

			if (type == typeof(System.Action<string, float, UnityEngine.Vector3>))
			{
				return new System.Action<string, float, UnityEngine.Vector3>(__Gen_Delegate_Imp49);
			}

			if (type == typeof(System.Action<object>))
			{
				// Action<object>, vp_Timer.ArgCallback and ShowBoxRewardLayer share
				// __Gen_Delegate_Imp50, so all three must keep the same single object parameter.
				return new System.Action<object>(__Gen_Delegate_Imp50);
			}

			if (type == typeof(vp_Timer.ArgCallback))
			{
				return new vp_Timer.ArgCallback(__Gen_Delegate_Imp50);
			}

			if (type == typeof(HKBoxRewardItem.ShowBoxRewardLayer))
			{
				return new HKBoxRewardItem.ShowBoxRewardLayer(__Gen_Delegate_Imp50);
			}

			// Action<int, WindowModel> and Action<HKUIWindowBase> are separate window actions, and
			// each has its own adapter.
			if (type == typeof(System.Action<int, WindowModel>))
			{
				return new System.Action<int, WindowModel>(__Gen_Delegate_Imp51);
			}

			if (type == typeof(System.Action<HKUIWindowBase>))
			{
				return new System.Action<HKUIWindowBase>(__Gen_Delegate_Imp52);
			}

			// Joystick.JoystickEventHandler is a different type from the EasyJoystick handlers
			// further down and does not share their adapter.
			if (type == typeof(Joystick.JoystickEventHandler))
			{
				return new Joystick.JoystickEventHandler(__Gen_Delegate_Imp53);
			}

			// Action<bool, object> on __Gen_Delegate_Imp54 is distinct from Action<object> on
			// __Gen_Delegate_Imp50. The leading bool makes it another closed type.
			if (type == typeof(System.Action<bool, object>))
			{
				return new System.Action<bool, object>(__Gen_Delegate_Imp54);
			}

			// Achievement tip items reach __Gen_Delegate_Imp55 typed as HKUIAchieveTipsItem.
			if (type == typeof(System.Action<HKUIAchieveTipsItem>))
			{
				return new System.Action<HKUIAchieveTipsItem>(__Gen_Delegate_Imp55);
			}

			// HKForgeEquipItemContainer's auto-select delegate has a single-use adapter. The
			// container's OnItemClickDelegate instead shares __Gen_Delegate_Imp104 with
			// HKForgeEquipItem.
			if (type == typeof(HKForgeEquipItemContainer.AutoSelectDelegate))
			{
				return new HKForgeEquipItemContainer.AutoSelectDelegate(__Gen_Delegate_Imp56);
			}

			// The three HKForgeExtBaseUI delegates each get their own adapter.
			// __Gen_Delegate_Imp57 takes an HKEquipPosition and returns an int,
			// __Gen_Delegate_Imp58 takes nothing and returns a string, and __Gen_Delegate_Imp59
			// returns a List<HKProperty>.
			if (type == typeof(HKForgeExtBaseUI.CustomCurrLvDelegate))
			{
				return new HKForgeExtBaseUI.CustomCurrLvDelegate(__Gen_Delegate_Imp57);
			}

			if (type == typeof(HKForgeExtBaseUI.CustomLvTextDelegate))
			{
				return new HKForgeExtBaseUI.CustomLvTextDelegate(__Gen_Delegate_Imp58);
			}

			if (type == typeof(HKForgeExtBaseUI.CustomPropertyDelegate))
			{
				return new HKForgeExtBaseUI.CustomPropertyDelegate(__Gen_Delegate_Imp59);
			}

			// Action<bool, HKUIGameNoticeTypeListModel> has __Gen_Delegate_Imp60 to itself.
			if (type == typeof(System.Action<bool, HKUIGameNoticeTypeListModel>))
			{
				return new System.Action<bool, HKUIGameNoticeTypeListModel>(__Gen_Delegate_Imp60);
			}

			// Argument order matters here. Action<int, Action> and Action<Action, string> are
			// different types, with adapters __Gen_Delegate_Imp61 and __Gen_Delegate_Imp62.
			if (type == typeof(System.Action<int, System.Action>))
			{
				return new System.Action<int, System.Action>(__Gen_Delegate_Imp61);
			}

			if (type == typeof(System.Action<System.Action, string>))
			{
				return new System.Action<System.Action, string>(__Gen_Delegate_Imp62);
			}

			if (type == typeof(System.Action<HKPlayerL>))
			{
				return new System.Action<HKPlayerL>(__Gen_Delegate_Imp63);
			}

			if (type == typeof(System.AsyncCallback))
			{
				// System.AsyncCallback can be served by the bridge here, but only as that exact
				// framework type.
				return new System.AsyncCallback(__Gen_Delegate_Imp64);
			}

			if (type == typeof(EasyJoystick.JoystickMoveStartHandler))
			{
				// All EasyJoystick handlers share __Gen_Delegate_Imp65, and all EasyTouch gesture
				// handlers from the next branch on share __Gen_Delegate_Imp66. Adding a gesture
				// delegate with a different argument type needs its own method.
				return new EasyJoystick.JoystickMoveStartHandler(__Gen_Delegate_Imp65);
			}

			if (type == typeof(EasyJoystick.JoystickMoveHandler))
			{
				return new EasyJoystick.JoystickMoveHandler(__Gen_Delegate_Imp65);
			}

			if (type == typeof(EasyJoystick.JoystickMoveEndHandler))
			{
				return new EasyJoystick.JoystickMoveEndHandler(__Gen_Delegate_Imp65);
			}

			if (type == typeof(EasyJoystick.JoystickTouchStartHandler))
			{
				return new EasyJoystick.JoystickTouchStartHandler(__Gen_Delegate_Imp65);
			}

			if (type == typeof(EasyJoystick.JoystickTapHandler))
			{
				return new EasyJoystick.JoystickTapHandler(__Gen_Delegate_Imp65);
			}

			if (type == typeof(EasyJoystick.JoystickDoubleTapHandler))
			{
				return new EasyJoystick.JoystickDoubleTapHandler(__Gen_Delegate_Imp65);
			}

			if (type == typeof(EasyJoystick.JoystickTouchUpHandler))
			{
				return new EasyJoystick.JoystickTouchUpHandler(__Gen_Delegate_Imp65);
			}

			// Single- and two-finger gesture handlers alike, 35 EasyTouch types from cancel to
			// two-finger swipe end, all use this one adapter.
			if (type == typeof(EasyTouch.TouchCancelHandler))
			{
				return new EasyTouch.TouchCancelHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.Cancel2FingersHandler))
			{
				return new EasyTouch.Cancel2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.TouchStartHandler))
			{
				return new EasyTouch.TouchStartHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.TouchDownHandler))
			{
				return new EasyTouch.TouchDownHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.TouchUpHandler))
			{
				return new EasyTouch.TouchUpHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.SimpleTapHandler))
			{
				return new EasyTouch.SimpleTapHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.DoubleTapHandler))
			{
				return new EasyTouch.DoubleTapHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.LongTapStartHandler))
			{
				return new EasyTouch.LongTapStartHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.LongTapHandler))
			{
				return new EasyTouch.LongTapHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.LongTapEndHandler))
			{
				return new EasyTouch.LongTapEndHandler(__Gen_Delegate_Imp66);
			}

			// The search is linear, so a request for a type near the end, such as
			// SwipeEnd2FingersHandler, makes well over a hundred failed comparisons before it
			// matches.
			if (type == typeof(EasyTouch.DragStartHandler))
			{
				return new EasyTouch.DragStartHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.DragHandler))
			{
				return new EasyTouch.DragHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.DragEndHandler))
			{
				return new EasyTouch.DragEndHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.SwipeStartHandler))
			{
				return new EasyTouch.SwipeStartHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.SwipeHandler))
			{
				return new EasyTouch.SwipeHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.SwipeEndHandler))
			{
				return new EasyTouch.SwipeEndHandler(__Gen_Delegate_Imp66);
			}

			// The two-finger start, down, up, tap, double-tap and long-tap handlers are each
			// separate types, though none of them differs in the adapter used.
			if (type == typeof(EasyTouch.TouchStart2FingersHandler))
			{
				return new EasyTouch.TouchStart2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.TouchDown2FingersHandler))
			{
				return new EasyTouch.TouchDown2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.TouchUp2FingersHandler))
			{
				return new EasyTouch.TouchUp2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.SimpleTap2FingersHandler))
			{
				return new EasyTouch.SimpleTap2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.DoubleTap2FingersHandler))
			{
				return new EasyTouch.DoubleTap2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.LongTapStart2FingersHandler))
			{
				return new EasyTouch.LongTapStart2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.LongTap2FingersHandler))
			{
				return new EasyTouch.LongTap2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.LongTapEnd2FingersHandler))
			{
				return new EasyTouch.LongTapEnd2FingersHandler(__Gen_Delegate_Imp66);
			}

			// Twist and pinch handlers use the same adapter as taps and drags, so whatever they
			// pass goes through the same parameter list.
			if (type == typeof(EasyTouch.TwistHandler))
			{
				return new EasyTouch.TwistHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.TwistEndHandler))
			{
				return new EasyTouch.TwistEndHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.PinchInHandler))
			{
				return new EasyTouch.PinchInHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.PinchOutHandler))
			{
				return new EasyTouch.PinchOutHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.PinchEndHandler))
			{
				return new EasyTouch.PinchEndHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.DragStart2FingersHandler))
			{
				return new EasyTouch.DragStart2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.Drag2FingersHandler))
			{
				return new EasyTouch.Drag2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.DragEnd2FingersHandler))
			{
				return new EasyTouch.DragEnd2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.SwipeStart2FingersHandler))
			{
				return new EasyTouch.SwipeStart2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.Swipe2FingersHandler))
			{
				return new EasyTouch.Swipe2FingersHandler(__Gen_Delegate_Imp66);
			}

			if (type == typeof(EasyTouch.SwipeEnd2FingersHandler))
			{
				return new EasyTouch.SwipeEnd2FingersHandler(__Gen_Delegate_Imp66);
			}

			// The EpixEvents event-object action is matched on its full namespace path. The
			// IEventObject action at the top of the chain is a different type, on
			// __Gen_Delegate_Imp0.
			if (type == typeof(System.Action<Com.EpixCode.Util.Events.EpixEvents.EventObject>))
			{
				return new System.Action<Com.EpixCode.Util.Events.EpixEvents.EventObject>(__Gen_Delegate_Imp67);
			}

			if (type == typeof(LitJson.WrapperFactory))
			{
				// LitJson.WrapperFactory is bridged here, so its signature must stay matched to
				// __Gen_Delegate_Imp68.
				return new LitJson.WrapperFactory(__Gen_Delegate_Imp68);
			}

			// The jaldatec entity listener and dispatcher listener have different adapters,
			// __Gen_Delegate_Imp69 and __Gen_Delegate_Imp70, so their signatures are not tied to
			// each other.
			if (type == typeof(jaldatec.events.Entity.Listener))
			{
				return new jaldatec.events.Entity.Listener(__Gen_Delegate_Imp69);
			}

			if (type == typeof(jaldatec.events.EventDispatcher.Listener))
			{
				return new jaldatec.events.EventDispatcher.Listener(__Gen_Delegate_Imp70);
			}

			// Easing is bridged like any callback, so a Lua function can be supplied wherever an
			// Easing is expected.
			if (type == typeof(jaldatec.motion.tween.Easing))
			{
				return new jaldatec.motion.tween.Easing(__Gen_Delegate_Imp71);
			}

			// Timer appears in two types: Action<jaldatec.system.Timer> on __Gen_Delegate_Imp72
			// and the nested Timer.Listener on __Gen_Delegate_Imp73. Neither match covers the
			// other.
			if (type == typeof(System.Action<jaldatec.system.Timer>))
			{
				return new System.Action<jaldatec.system.Timer>(__Gen_Delegate_Imp72);
			}

			if (type == typeof(jaldatec.system.Timer.Listener))
			{
				return new jaldatec.system.Timer.Listener(__Gen_Delegate_Imp73);
			}

			// Predicate<jaldatec.system.Activity> yields the bool returned by
			// __Gen_Delegate_Imp74, true meaning a match under the usual Predicate rule.
			if (type == typeof(System.Predicate<jaldatec.system.Activity>))
			{
				return new System.Predicate<jaldatec.system.Activity>(__Gen_Delegate_Imp74);
			}

			// IntPtr is a value type, so __Gen_Delegate_Imp75's parameter must be exactly IntPtr.
			if (type == typeof(System.Action<System.IntPtr>))
			{
				return new System.Action<System.IntPtr>(__Gen_Delegate_Imp75);
			}

			if (type == typeof(System.Func<int, LuaEnv, LuaBase>))
			{
				// Some branches hand back xLua-internal delegate types, such as this factory and
				// the environment callback below, through the same bridge.
				return new System.Func<int, LuaEnv, LuaBase>(__Gen_Delegate_Imp76);
			}

			if (type == typeof(System.Action<LuaEnv, ObjectTranslator>))
			{
				return new System.Action<LuaEnv, ObjectTranslator>(__Gen_Delegate_Imp77);
			}

			// Func<object, bool> and Predicate<object> are different Types. Only the Func form is
			// listed, so a request for the Predicate form yields null.
			if (type == typeof(System.Func<object, bool>))
			{
				return new System.Func<object, bool>(__Gen_Delegate_Imp78);
			}

			// HKBulletMove.BulletColliderHandler has its own adapter, separate from
			// HKBulletMove.BulletFlyEnd in the GameObject group.
			if (type == typeof(HKBulletMove.BulletColliderHandler))
			{
				return new HKBulletMove.BulletColliderHandler(__Gen_Delegate_Imp79);
			}

			// Action<bool, int> and Action<bool, object> are listed with separate adapters. A
			// request for the int form never gets the object one.
			if (type == typeof(System.Action<bool, int>))
			{
				return new System.Action<bool, int>(__Gen_Delegate_Imp80);
			}

			// Action<HKTrapBase> and Action<HKMonsterQunPlay> each get their own adapter,
			// __Gen_Delegate_Imp81 and __Gen_Delegate_Imp82.
			if (type == typeof(System.Action<HKTrapBase>))
			{
				return new System.Action<HKTrapBase>(__Gen_Delegate_Imp81);
			}

			if (type == typeof(System.Action<HKMonsterQunPlay>))
			{
				return new System.Action<HKMonsterQunPlay>(__Gen_Delegate_Imp82);
			}

			// Action<NewTriggerBase, string> passes a trigger object and a string together to
			// __Gen_Delegate_Imp83.
			if (type == typeof(System.Action<NewTriggerBase, string>))
			{
				return new System.Action<NewTriggerBase, string>(__Gen_Delegate_Imp83);
			}

			// Action<GameObject, Action> pairs a GameObject with an Action. As a Type it is
			// unrelated to Action<GameObject> on __Gen_Delegate_Imp16.
			if (type == typeof(System.Action<UnityEngine.GameObject, System.Action>))
			{
				return new System.Action<UnityEngine.GameObject, System.Action>(__Gen_Delegate_Imp84);
			}

			// HKUIMenuItem.MenuClick and HKUIAchieveTypeItem.MenuClick share a simple name but use
			// different adapters, __Gen_Delegate_Imp85 and __Gen_Delegate_Imp86, so neither is
			// bound to the other's signature.
			if (type == typeof(HKUIMenuItem.MenuClick))
			{
				return new HKUIMenuItem.MenuClick(__Gen_Delegate_Imp85);
			}

			if (type == typeof(HKUIAchieveTypeItem.MenuClick))
			{
				return new HKUIAchieveTypeItem.MenuClick(__Gen_Delegate_Imp86);
			}

			// This ShowBoxRewardLayer belongs to HKLiveNessRewardItem and has
			// __Gen_Delegate_Imp87. HKBoxRewardItem's type of the same name is in the object group
			// on __Gen_Delegate_Imp50.
			if (type == typeof(HKLiveNessRewardItem.ShowBoxRewardLayer))
			{
				return new HKLiveNessRewardItem.ShowBoxRewardLayer(__Gen_Delegate_Imp87);
			}

			if (type == typeof(BaseListItem.OnItemClickDelegate))
			{
				// BaseListItem and AdvenceListContent click delegates share __Gen_Delegate_Imp88,
				// so both must keep the same signature.
				return new BaseListItem.OnItemClickDelegate(__Gen_Delegate_Imp88);
			}

			if (type == typeof(AdvenceListContent.OnItemClickDelegate))
			{
				return new AdvenceListContent.OnItemClickDelegate(__Gen_Delegate_Imp88);
			}

			// Tab-click delegates are spread over independent adapters: HKActivityTab on
			// __Gen_Delegate_Imp89, HKCarnivalTab on __Gen_Delegate_Imp93, HKFashionTypeTab on
			// __Gen_Delegate_Imp103, HKMergeGradeTab on __Gen_Delegate_Imp148 and HKEquipSuitTab
			// on __Gen_Delegate_Imp160.
			if (type == typeof(HKActivityTab.OnTabClickDelegate))
			{
				return new HKActivityTab.OnTabClickDelegate(__Gen_Delegate_Imp89);
			}

			if (type == typeof(HKSimpleTimer.OnTimeOutDelegate))
			{
				// The timeout and update delegates of HKSimpleTimer share one method and must stay
				// signature-identical.
				return new HKSimpleTimer.OnTimeOutDelegate(__Gen_Delegate_Imp90);
			}

			if (type == typeof(HKSimpleTimer.OnTimeUpdateDelegate))
			{
				return new HKSimpleTimer.OnTimeUpdateDelegate(__Gen_Delegate_Imp90);
			}

			// The reward delegates of HKSpecialItemA, HKSpecialItemB and HKWorldBossLvAwardItem
			// share __Gen_Delegate_Imp91, so all three must keep one common signature.
			if (type == typeof(HKSpecialItemA.OnGetRewardDelegate))
			{
				return new HKSpecialItemA.OnGetRewardDelegate(__Gen_Delegate_Imp91);
			}

			if (type == typeof(HKSpecialItemB.OnGetRewardDelegate))
			{
				return new HKSpecialItemB.OnGetRewardDelegate(__Gen_Delegate_Imp91);
			}

			if (type == typeof(HKWorldBossLvAwardItem.OnGetRewardDelegate))
			{
				return new HKWorldBossLvAwardItem.OnGetRewardDelegate(__Gen_Delegate_Imp91);
			}

			// HKCarnivalItem's find-path and get-reward delegates are paired on
			// __Gen_Delegate_Imp92.
			if (type == typeof(HKCarnivalItem.OnFindPathDelegate))
			{
				return new HKCarnivalItem.OnFindPathDelegate(__Gen_Delegate_Imp92);
			}

			if (type == typeof(HKCarnivalItem.OnGetRewardDelegate))
			{
				return new HKCarnivalItem.OnGetRewardDelegate(__Gen_Delegate_Imp92);
			}

			if (type == typeof(HKCarnivalTab.OnTabClickDelegate))
			{
				return new HKCarnivalTab.OnTabClickDelegate(__Gen_Delegate_Imp93);
			}

			// Chat head-icon clicks and smile clicks each have their own adapter,
			// __Gen_Delegate_Imp94 and __Gen_Delegate_Imp95.
			if (type == typeof(HKChatBubbleItem.OnHeadIconClickDelegate))
			{
				return new HKChatBubbleItem.OnHeadIconClickDelegate(__Gen_Delegate_Imp94);
			}

			if (type == typeof(HKChatSmileItem.OnItemClickDelegate))
			{
				return new HKChatSmileItem.OnItemClickDelegate(__Gen_Delegate_Imp95);
			}

			// HKQuickTalkItem's click and edit delegates share __Gen_Delegate_Imp96, so both must
			// keep the same parameter list.
			if (type == typeof(HKQuickTalkItem.OnItemClickDelegate))
			{
				return new HKQuickTalkItem.OnItemClickDelegate(__Gen_Delegate_Imp96);
			}

			if (type == typeof(HKQuickTalkItem.OnItemEditDelegate))
			{
				return new HKQuickTalkItem.OnItemEditDelegate(__Gen_Delegate_Imp96);
			}

			// The two OpenChatWinCallBackDelegate types, from HKSimpleChatWindow and
			// HKSocialTipManager, share __Gen_Delegate_Imp97. A signature change to one must be
			// made to the other while both stay on that adapter.
			if (type == typeof(HKSimpleChatWindow.OpenChatWinCallBackDelegate))
			{
				return new HKSimpleChatWindow.OpenChatWinCallBackDelegate(__Gen_Delegate_Imp97);
			}

			if (type == typeof(HKSocialTipManager.OpenChatWinCallBackDelegate))
			{
				return new HKSocialTipManager.OpenChatWinCallBackDelegate(__Gen_Delegate_Imp97);
			}

			if (type == typeof(HKUITeamRechargeTabItem.OnClickDelegate))
			{
				return new HKUITeamRechargeTabItem.OnClickDelegate(__Gen_Delegate_Imp98);
			}

			// Four item-click and item-detail delegates from the destiny and mercenary chest
			// screens share __Gen_Delegate_Imp99.
			if (type == typeof(HKDestinyChestItem.OnItemDetailClickDelegate))
			{
				return new HKDestinyChestItem.OnItemDetailClickDelegate(__Gen_Delegate_Imp99);
			}

			if (type == typeof(HKDestinyItem.OnItemClickDelegate))
			{
				return new HKDestinyItem.OnItemClickDelegate(__Gen_Delegate_Imp99);
			}

			if (type == typeof(HKMercenBoxOpenUI.OnItemDetailClickDelegate))
			{
				return new HKMercenBoxOpenUI.OnItemDetailClickDelegate(__Gen_Delegate_Imp99);
			}

			if (type == typeof(HKMercenChestItem.OnItemDetailClickDelegate))
			{
				return new HKMercenChestItem.OnItemDetailClickDelegate(__Gen_Delegate_Imp99);
			}

			if (type == typeof(HKUIFaguanIconItem.EventClick_FaguanIcon))
			{
				return new HKUIFaguanIconItem.EventClick_FaguanIcon(__Gen_Delegate_Imp100);
			}

			// HKFashionSuitItem has two delegates on different adapters. Item clicks use
			// __Gen_Delegate_Imp101, and equip-item clicks use __Gen_Delegate_Imp102 together with
			// HKItemFace and HKMaterialsBagUI.
			if (type == typeof(HKFashionSuitItem.OnItemClickDelegate))
			{
				return new HKFashionSuitItem.OnItemClickDelegate(__Gen_Delegate_Imp101);
			}

			if (type == typeof(HKFashionSuitItem.OnEqiupItemClickDelegate))
			{
				return new HKFashionSuitItem.OnEqiupItemClickDelegate(__Gen_Delegate_Imp102);
			}

			if (type == typeof(HKItemFace.OnItemClickDelegate))
			{
				return new HKItemFace.OnItemClickDelegate(__Gen_Delegate_Imp102);
			}

			if (type == typeof(HKMaterialsBagUI.OnItemClickDelegate))
			{
				return new HKMaterialsBagUI.OnItemClickDelegate(__Gen_Delegate_Imp102);
			}

			if (type == typeof(HKFashionTypeTab.OnTabClickDelegate))
			{
				return new HKFashionTypeTab.OnTabClickDelegate(__Gen_Delegate_Imp103);
			}

			if (type == typeof(HKForgeEquipItem.OnItemClickDelegate))
			{
				return new HKForgeEquipItem.OnItemClickDelegate(__Gen_Delegate_Imp104);
			}

			if (type == typeof(HKForgeEquipItemContainer.OnItemClickDelegate))
			{
				return new HKForgeEquipItemContainer.OnItemClickDelegate(__Gen_Delegate_Imp104);
			}

			// __Gen_Delegate_Imp105 pushes the progress UI object as the only argument and reads
			// no result back.
			if (type == typeof(HKForgeExtProgressUI.OnPreviewAvatarDelegate))
			{
				return new HKForgeExtProgressUI.OnPreviewAvatarDelegate(__Gen_Delegate_Imp105);
			}

			// The gem-slot, material-item, refine-lock and shen-lian level delegates each have
			// their own adapter, __Gen_Delegate_Imp106 to __Gen_Delegate_Imp109.
			if (type == typeof(HKGemSlot.OnItemClickDelegate))
			{
				return new HKGemSlot.OnItemClickDelegate(__Gen_Delegate_Imp106);
			}

			if (type == typeof(HKMaterialItem.OnItemClickDelegate))
			{
				return new HKMaterialItem.OnItemClickDelegate(__Gen_Delegate_Imp107);
			}

			if (type == typeof(HKRefineSingleProperty.OnLockStateChangeDelegate))
			{
				return new HKRefineSingleProperty.OnLockStateChangeDelegate(__Gen_Delegate_Imp108);
			}

			if (type == typeof(HKShenLianLevelItem.OnItemClickDelegate))
			{
				return new HKShenLianLevelItem.OnItemClickDelegate(__Gen_Delegate_Imp109);
			}

			// The three HKFriendItem button delegates, make, agree and forbidden, share
			// __Gen_Delegate_Imp110.
			if (type == typeof(HKFriendItem.OnMakeBtnClickDelegate))
			{
				return new HKFriendItem.OnMakeBtnClickDelegate(__Gen_Delegate_Imp110);
			}

			if (type == typeof(HKFriendItem.OnAgreeBtnClickDelegate))
			{
				return new HKFriendItem.OnAgreeBtnClickDelegate(__Gen_Delegate_Imp110);
			}

			if (type == typeof(HKFriendItem.OnForbiddenBtnClickDelegate))
			{
				return new HKFriendItem.OnForbiddenBtnClickDelegate(__Gen_Delegate_Imp110);
			}

			// HKGuideManager's step-finish and dialog-finish delegates are paired on
			// __Gen_Delegate_Imp111, apart from its parameterless OnGuideFinish.
			if (type == typeof(HKGuideManager.OnStepFinish))
			{
				return new HKGuideManager.OnStepFinish(__Gen_Delegate_Imp111);
			}

			if (type == typeof(HKGuideManager.DialogFinish))
			{
				return new HKGuideManager.DialogFinish(__Gen_Delegate_Imp111);
			}

			// The buy-click delegates of HKGuildShopItem and HKShopItem share
			// __Gen_Delegate_Imp112. HKShopItem's other three delegates use __Gen_Delegate_Imp156.
			if (type == typeof(HKGuildShopItem.OnBuyClickDelegate))
			{
				return new HKGuildShopItem.OnBuyClickDelegate(__Gen_Delegate_Imp112);
			}

			if (type == typeof(HKShopItem.OnBuyClickDelegate))
			{
				return new HKShopItem.OnBuyClickDelegate(__Gen_Delegate_Imp112);
			}

			// The two guild-boss reward delegates, OnChangeReceiveNumDelegate and
			// OnFenpeiDelegate, use different adapters: __Gen_Delegate_Imp113 and
			// __Gen_Delegate_Imp114.
			if (type == typeof(HKUIGuildBossRewardManageItem.OnChangeReceiveNumDelegate))
			{
				return new HKUIGuildBossRewardManageItem.OnChangeReceiveNumDelegate(__Gen_Delegate_Imp113);
			}

			if (type == typeof(HKUIGuildBossRewardManageItem.OnFenpeiDelegate))
			{
				return new HKUIGuildBossRewardManageItem.OnFenpeiDelegate(__Gen_Delegate_Imp114);
			}

			if (type == typeof(HKUIGuildAltarDetailItem.OnDonationClickDelegate))
			{
				return new HKUIGuildAltarDetailItem.OnDonationClickDelegate(__Gen_Delegate_Imp115);
			}

			if (type == typeof(HKUIGuildApplyItem.OnAgreeClickDelegate))
			{
				// Seven guild item delegates share __Gen_Delegate_Imp116. A change to any one of
				// them must keep the common signature, or that delegate needs its own method.
				return new HKUIGuildApplyItem.OnAgreeClickDelegate(__Gen_Delegate_Imp116);
			}

			if (type == typeof(HKUIGuildApplyItem.OnRefuseClickDelegate))
			{
				return new HKUIGuildApplyItem.OnRefuseClickDelegate(__Gen_Delegate_Imp116);
			}

			if (type == typeof(HKUIGuildDetailItem.OnRemoveClickDelegate))
			{
				return new HKUIGuildDetailItem.OnRemoveClickDelegate(__Gen_Delegate_Imp116);
			}

			if (type == typeof(HKUIGuildDetailItem.OnChangePlaceDelegate))
			{
				return new HKUIGuildDetailItem.OnChangePlaceDelegate(__Gen_Delegate_Imp116);
			}

			if (type == typeof(HKUIGuildDetailItem.OnAddFriendDelegate))
			{
				return new HKUIGuildDetailItem.OnAddFriendDelegate(__Gen_Delegate_Imp116);
			}

			if (type == typeof(HKUIGuildDetailItem.OnTalkDelegate))
			{
				return new HKUIGuildDetailItem.OnTalkDelegate(__Gen_Delegate_Imp116);
			}

			if (type == typeof(HKUIGuildDetailItem.OnTanheDelegate))
			{
				return new HKUIGuildDetailItem.OnTanheDelegate(__Gen_Delegate_Imp116);
			}

			// HKUIGuildApplicationItem's join click stands apart from the HKUIGuildApplyItem
			// group, on __Gen_Delegate_Imp117.
			if (type == typeof(HKUIGuildApplicationItem.OnJoinClickDelegate))
			{
				return new HKUIGuildApplicationItem.OnJoinClickDelegate(__Gen_Delegate_Imp117);
			}

			// The guild hall, guild main menu, red envelope and tech item delegates each sit on
			// their own adapter. The mercenary donation pair shares __Gen_Delegate_Imp120.
			if (type == typeof(HKGuildHallItem.OnUpGradeClickDelegate))
			{
				return new HKGuildHallItem.OnUpGradeClickDelegate(__Gen_Delegate_Imp118);
			}

			if (type == typeof(HKUIGuildMainItem.MenuClick))
			{
				return new HKUIGuildMainItem.MenuClick(__Gen_Delegate_Imp119);
			}

			if (type == typeof(HKGuildMercenDonationItem.OnDonationDelegate))
			{
				return new HKGuildMercenDonationItem.OnDonationDelegate(__Gen_Delegate_Imp120);
			}

			if (type == typeof(HKGuildMercenDonationItem.OnReceiveDelegate))
			{
				return new HKGuildMercenDonationItem.OnReceiveDelegate(__Gen_Delegate_Imp120);
			}

			if (type == typeof(HKGuildRedEnvelopeItem.OnItemClickDelegate))
			{
				return new HKGuildRedEnvelopeItem.OnItemClickDelegate(__Gen_Delegate_Imp121);
			}

			if (type == typeof(HKGuildTechItem.OnItemClickDelegate))
			{
				return new HKGuildTechItem.OnItemClickDelegate(__Gen_Delegate_Imp122);
			}

			if (type == typeof(HKHeFuAddUpItem.OnItemClickDelegate))
			{
				return new HKHeFuAddUpItem.OnItemClickDelegate(__Gen_Delegate_Imp123);
			}

			if (type == typeof(HKUIPeeragIconItem.ItemClick))
			{
				return new HKUIPeeragIconItem.ItemClick(__Gen_Delegate_Imp124);
			}

			if (type == typeof(HKUIHuntKillRankTypeItem.OnItemClickDelegate))
			{
				return new HKUIHuntKillRankTypeItem.OnItemClickDelegate(__Gen_Delegate_Imp125);
			}

			if (type == typeof(HKEquipViewL.OnItemClick))
			{
				return new HKEquipViewL.OnItemClick(__Gen_Delegate_Imp126);
			}

			if (type == typeof(HKUIGetWayItem.GetWayItemClick))
			{
				return new HKUIGetWayItem.GetWayItemClick(__Gen_Delegate_Imp127);
			}

			// The ladder fight-button delegate and the score-reward delegate use separate
			// adapters, __Gen_Delegate_Imp128 and __Gen_Delegate_Imp129.
			if (type == typeof(HKLadderItem.OnFightBtnClickDelegate))
			{
				return new HKLadderItem.OnFightBtnClickDelegate(__Gen_Delegate_Imp128);
			}

			if (type == typeof(HKLadderScoreRewardItem.OnGetButtonClickDelegate))
			{
				return new HKLadderScoreRewardItem.OnGetButtonClickDelegate(__Gen_Delegate_Imp129);
			}

			// HKUISelectRoleItem has delegates in two groups. Create-hero clicks are parameterless
			// on __Gen_Delegate_Imp7, and sprite-hero clicks use __Gen_Delegate_Imp130.
			if (type == typeof(HKUISelectRoleItem.OnSpriteHeroClickDelegate))
			{
				return new HKUISelectRoleItem.OnSpriteHeroClickDelegate(__Gen_Delegate_Imp130);
			}

			if (type == typeof(HKLockTargetItem.OnItemClickDelegate))
			{
				return new HKLockTargetItem.OnItemClickDelegate(__Gen_Delegate_Imp131);
			}

			// Both HKTreaSureItem icon delegates share __Gen_Delegate_Imp132.
			if (type == typeof(HKTreaSureItem.OnAddIconClickDelegate))
			{
				return new HKTreaSureItem.OnAddIconClickDelegate(__Gen_Delegate_Imp132);
			}

			if (type == typeof(HKTreaSureItem.OnItemIconClickDelegate))
			{
				return new HKTreaSureItem.OnItemIconClickDelegate(__Gen_Delegate_Imp132);
			}

			// The mall delegates are split. The count-down, hot and manage items each have their
			// own adapter, and the normal item and its list item share __Gen_Delegate_Imp136.
			if (type == typeof(HKUIMallCountDownItem.OnClickDelegate))
			{
				return new HKUIMallCountDownItem.OnClickDelegate(__Gen_Delegate_Imp133);
			}

			if (type == typeof(HKUIMallHotItem.OnClickDelegate))
			{
				return new HKUIMallHotItem.OnClickDelegate(__Gen_Delegate_Imp134);
			}

			if (type == typeof(HKUIMallManageItem.ItemClick))
			{
				return new HKUIMallManageItem.ItemClick(__Gen_Delegate_Imp135);
			}

			if (type == typeof(HKUIMallNornalItem.OnClickDelegate))
			{
				return new HKUIMallNornalItem.OnClickDelegate(__Gen_Delegate_Imp136);
			}

			if (type == typeof(HKUIMallNornalListItem.OnClickDelegate))
			{
				return new HKUIMallNornalListItem.OnClickDelegate(__Gen_Delegate_Imp136);
			}

			// HKMenuButtonControl's menu-click and time-out delegates share __Gen_Delegate_Imp137,
			// while HKSimpleTimer's time-out uses __Gen_Delegate_Imp90.
			if (type == typeof(HKMenuButtonControl.OnMenuBtnClickDelegate))
			{
				return new HKMenuButtonControl.OnMenuBtnClickDelegate(__Gen_Delegate_Imp137);
			}

			if (type == typeof(HKMenuButtonControl.OnTimeOutDelegate))
			{
				return new HKMenuButtonControl.OnTimeOutDelegate(__Gen_Delegate_Imp137);
			}

			if (type == typeof(HKMercenAndItemShow.OnItemClickDelegate))
			{
				return new HKMercenAndItemShow.OnItemClickDelegate(__Gen_Delegate_Imp138);
			}

			// HKMercenDetailInfo's fight button has __Gen_Delegate_Imp139, and its jinjie, tunshi
			// and resonance buttons share __Gen_Delegate_Imp140.
			if (type == typeof(HKMercenDetailInfo.OnFightBtnClickDelegate))
			{
				return new HKMercenDetailInfo.OnFightBtnClickDelegate(__Gen_Delegate_Imp139);
			}

			if (type == typeof(HKMercenDetailInfo.OnJinjieBtnClickDelegate))
			{
				return new HKMercenDetailInfo.OnJinjieBtnClickDelegate(__Gen_Delegate_Imp140);
			}

			if (type == typeof(HKMercenDetailInfo.OnTunshiBtnClickDelegate))
			{
				return new HKMercenDetailInfo.OnTunshiBtnClickDelegate(__Gen_Delegate_Imp140);
			}

			if (type == typeof(HKMercenDetailInfo.OnResonanceBtnClickDelegate))
			{
				return new HKMercenDetailInfo.OnResonanceBtnClickDelegate(__Gen_Delegate_Imp140);
			}

			// The recruit item-detail delegate and the ten-item click delegate share
			// __Gen_Delegate_Imp141.
			if (type == typeof(HKMercenRecruitItemDetail.OnItemDetailClickDelegate))
			{
				return new HKMercenRecruitItemDetail.OnItemDetailClickDelegate(__Gen_Delegate_Imp141);
			}

			if (type == typeof(HKMercenRecruitTenDetail.OnTenItemClickDelegate))
			{
				return new HKMercenRecruitTenDetail.OnTenItemClickDelegate(__Gen_Delegate_Imp141);
			}

			// MercenGoFightItem's click, add and buy delegates share __Gen_Delegate_Imp142.
			if (type == typeof(MercenGoFightItem.OnClickDelegate))
			{
				return new MercenGoFightItem.OnClickDelegate(__Gen_Delegate_Imp142);
			}

			if (type == typeof(MercenGoFightItem.OnAddClickDelegate))
			{
				return new MercenGoFightItem.OnAddClickDelegate(__Gen_Delegate_Imp142);
			}

			if (type == typeof(MercenGoFightItem.OnBuyClickDelegate))
			{
				return new MercenGoFightItem.OnBuyClickDelegate(__Gen_Delegate_Imp142);
			}

			if (type == typeof(MercenResonanceItem.OnItemClickDelegate))
			{
				return new MercenResonanceItem.OnItemClickDelegate(__Gen_Delegate_Imp143);
			}

			if (type == typeof(MercenSimpleItem.OnItemClickDelegate))
			{
				return new MercenSimpleItem.OnItemClickDelegate(__Gen_Delegate_Imp144);
			}

			// HKUIMercenDebrisItem's compose, get and plain click delegates share
			// __Gen_Delegate_Imp145.
			if (type == typeof(HKUIMercenDebrisItem.OnComposeClickDelegate))
			{
				return new HKUIMercenDebrisItem.OnComposeClickDelegate(__Gen_Delegate_Imp145);
			}

			if (type == typeof(HKUIMercenDebrisItem.OnGetClickDelegate))
			{
				return new HKUIMercenDebrisItem.OnGetClickDelegate(__Gen_Delegate_Imp145);
			}

			if (type == typeof(HKUIMercenDebrisItem.OnClickDelegate))
			{
				return new HKUIMercenDebrisItem.OnClickDelegate(__Gen_Delegate_Imp145);
			}

			if (type == typeof(HKUIMercenUpLevelItem.OnItemClickDelegate))
			{
				return new HKUIMercenUpLevelItem.OnItemClickDelegate(__Gen_Delegate_Imp146);
			}

			if (type == typeof(HKMaterialMergeTabUI.OnMaterialItemClickDelegate))
			{
				return new HKMaterialMergeTabUI.OnMaterialItemClickDelegate(__Gen_Delegate_Imp147);
			}

			if (type == typeof(HKMergeGradeTab.OnTabClickDelegate))
			{
				return new HKMergeGradeTab.OnTabClickDelegate(__Gen_Delegate_Imp148);
			}

			if (type == typeof(HKMoreStrongMenuItem.OnItemClickDelegate))
			{
				return new HKMoreStrongMenuItem.OnItemClickDelegate(__Gen_Delegate_Imp149);
			}

			if (type == typeof(HKOtherHeroEquip.OnEquipItemClickDelegate))
			{
				return new HKOtherHeroEquip.OnEquipItemClickDelegate(__Gen_Delegate_Imp150);
			}

			// The rank-type menu, the ruins rank-type item and the ruins item are three separate
			// types on three adapters, __Gen_Delegate_Imp151 to __Gen_Delegate_Imp153.
			if (type == typeof(HKUIRankTypeItem.MenuClick))
			{
				return new HKUIRankTypeItem.MenuClick(__Gen_Delegate_Imp151);
			}

			if (type == typeof(HKUIRuinsRankTypeItem.OnItemClickDelegate))
			{
				return new HKUIRuinsRankTypeItem.OnItemClickDelegate(__Gen_Delegate_Imp152);
			}

			if (type == typeof(HKUIRuinsItem.OnClickDelegate))
			{
				return new HKUIRuinsItem.OnClickDelegate(__Gen_Delegate_Imp153);
			}

			if (type == typeof(HKUISaijiTargetItem.ItemClick))
			{
				return new HKUISaijiTargetItem.ItemClick(__Gen_Delegate_Imp154);
			}

			if (type == typeof(HKUISevenDayTargetTabItem.MenuClick))
			{
				return new HKUISevenDayTargetTabItem.MenuClick(__Gen_Delegate_Imp155);
			}

			// HKShopItem's toggle-change, item-click and icon-click delegates share
			// __Gen_Delegate_Imp156.
			if (type == typeof(HKShopItem.OnToggleChangeDelegate))
			{
				return new HKShopItem.OnToggleChangeDelegate(__Gen_Delegate_Imp156);
			}

			if (type == typeof(HKShopItem.OnItemClickDelegate))
			{
				return new HKShopItem.OnItemClickDelegate(__Gen_Delegate_Imp156);
			}

			if (type == typeof(HKShopItem.OnIconClickDelegate))
			{
				return new HKShopItem.OnIconClickDelegate(__Gen_Delegate_Imp156);
			}

			// HKSZCZ_SkillItem's click delegate uses __Gen_Delegate_Imp157 alone.
			if (type == typeof(HKSZCZ_SkillItem.OnItemClickDelegate))
			{
				return new HKSZCZ_SkillItem.OnItemClickDelegate(__Gen_Delegate_Imp157);
			}

			if (type == typeof(HKSignInItem.OnItemClickDelegate))
			{
				return new HKSignInItem.OnItemClickDelegate(__Gen_Delegate_Imp158);
			}

			if (type == typeof(HKElementItem.OnItemClickDelegate))
			{
				return new HKElementItem.OnItemClickDelegate(__Gen_Delegate_Imp159);
			}

			if (type == typeof(HKEquipSuitTab.OnTabClickDelegate))
			{
				return new HKEquipSuitTab.OnTabClickDelegate(__Gen_Delegate_Imp160);
			}

			// HKNavMeshAgentOfSprite.GetPathPosition has its own adapter, while its sibling
			// EndNavigate is in the Func<bool> group.
			if (type == typeof(HKNavMeshAgentOfSprite.GetPathPosition))
			{
				return new HKNavMeshAgentOfSprite.GetPathPosition(__Gen_Delegate_Imp161);
			}

			// HKAllTaskListItem's item click and button click share __Gen_Delegate_Imp162.
			if (type == typeof(HKAllTaskListItem.OnItemClickDelegate))
			{
				return new HKAllTaskListItem.OnItemClickDelegate(__Gen_Delegate_Imp162);
			}

			if (type == typeof(HKAllTaskListItem.OnButtonClickDelegate))
			{
				return new HKAllTaskListItem.OnButtonClickDelegate(__Gen_Delegate_Imp162);
			}

			if (type == typeof(HKUITeamInfoPlayerItem.OnAvatarClickDelegate))
			{
				return new HKUITeamInfoPlayerItem.OnAvatarClickDelegate(__Gen_Delegate_Imp163);
			}

			// HKUITeamInviteItem's agree and ignore delegates share __Gen_Delegate_Imp164.
			if (type == typeof(HKUITeamInviteItem.OnAgreeClickDelegate))
			{
				return new HKUITeamInviteItem.OnAgreeClickDelegate(__Gen_Delegate_Imp164);
			}

			if (type == typeof(HKUITeamInviteItem.OnIgnoreClickDelegate))
			{
				return new HKUITeamInviteItem.OnIgnoreClickDelegate(__Gen_Delegate_Imp164);
			}

			// The tisheng, seven-days, fuwen, fuwen hole, wing and wing-picture click types each
			// use their own adapter, __Gen_Delegate_Imp165 to __Gen_Delegate_Imp170.
			if (type == typeof(HKUITishengItem.MenuClick))
			{
				return new HKUITishengItem.MenuClick(__Gen_Delegate_Imp165);
			}

			if (type == typeof(HKUIWealSevenDaysItem.MenuClick))
			{
				return new HKUIWealSevenDaysItem.MenuClick(__Gen_Delegate_Imp166);
			}

			if (type == typeof(HKUIFuwenConsumeItem.MenuClick))
			{
				return new HKUIFuwenConsumeItem.MenuClick(__Gen_Delegate_Imp167);
			}

			if (type == typeof(HKUIFuwenItem.EventClick_HoleItem))
			{
				return new HKUIFuwenItem.EventClick_HoleItem(__Gen_Delegate_Imp168);
			}

			if (type == typeof(HKUIWingItem.MenuClick))
			{
				return new HKUIWingItem.MenuClick(__Gen_Delegate_Imp169);
			}

			if (type == typeof(HKUIWingPicItem.MenuClick))
			{
				return new HKUIWingPicItem.MenuClick(__Gen_Delegate_Imp170);
			}

			if (type == typeof(HKAddUpItem.OnItemClickDelegate))
			{
				return new HKAddUpItem.OnItemClickDelegate(__Gen_Delegate_Imp171);
			}

			if (type == typeof(HKDuoBaoChest.onChestClickDelegate))
			{
				return new HKDuoBaoChest.onChestClickDelegate(__Gen_Delegate_Imp172);
			}

			if (type == typeof(HKUIXianshiLibaoTypeItem.MenuClick))
			{
				return new HKUIXianshiLibaoTypeItem.MenuClick(__Gen_Delegate_Imp173);
			}

			if (type == typeof(HKUIXianshitehuiItemItem.OnBuyClickDelegate))
			{
				return new HKUIXianshitehuiItemItem.OnBuyClickDelegate(__Gen_Delegate_Imp174);
			}

			if (type == typeof(HKUIXuetongRenleiItem.EventClick_RenleiItem))
			{
				return new HKUIXuetongRenleiItem.EventClick_RenleiItem(__Gen_Delegate_Imp175);
			}

			if (type == typeof(Comparison<UnityEngine.Transform>))
			{
				// Comparison<Transform> lets a script function act as a sort comparer. Its result
				// follows the usual Comparison sign rule: negative, zero or positive.
				return new Comparison<UnityEngine.Transform>(__Gen_Delegate_Imp176);
			}

			// UIWrapContent.OnInitializeItem and Localization.LoadFunction are each bridged
			// through a single-use adapter.
			if (type == typeof(UIWrapContent.OnInitializeItem))
			{
				return new UIWrapContent.OnInitializeItem(__Gen_Delegate_Imp177);
			}

			if (type == typeof(Localization.LoadFunction))
			{
				return new Localization.LoadFunction(__Gen_Delegate_Imp178);
			}

			if (type == typeof(UIWidget.OnPostFillCallback))
			{
				return new UIWidget.OnPostFillCallback(__Gen_Delegate_Imp179);
			}

			if (type == typeof(UIWidget.HitCheck))
			{
				// The HitCheck delegate and the bool and float delegates below are NGUI delegates.
				// The UIEventListener and UICamera variants of each are paired on one method and
				// must keep matching signatures.
				return new UIWidget.HitCheck(__Gen_Delegate_Imp180);
			}

			// The BoolDelegate pair shares __Gen_Delegate_Imp181. The FloatDelegate,
			// VectorDelegate, ObjectDelegate and KeyCodeDelegate pairs follow on
			// __Gen_Delegate_Imp182 to __Gen_Delegate_Imp185.
			if (type == typeof(UIEventListener.BoolDelegate))
			{
				return new UIEventListener.BoolDelegate(__Gen_Delegate_Imp181);
			}

			if (type == typeof(UICamera.BoolDelegate))
			{
				return new UICamera.BoolDelegate(__Gen_Delegate_Imp181);
			}

			if (type == typeof(UIEventListener.FloatDelegate))
			{
				return new UIEventListener.FloatDelegate(__Gen_Delegate_Imp182);
			}

			if (type == typeof(UICamera.FloatDelegate))
			{
				return new UICamera.FloatDelegate(__Gen_Delegate_Imp182);
			}

			if (type == typeof(UIEventListener.VectorDelegate))
			{
				return new UIEventListener.VectorDelegate(__Gen_Delegate_Imp183);
			}

			if (type == typeof(UICamera.VectorDelegate))
			{
				return new UICamera.VectorDelegate(__Gen_Delegate_Imp183);
			}

			if (type == typeof(UIEventListener.ObjectDelegate))
			{
				return new UIEventListener.ObjectDelegate(__Gen_Delegate_Imp184);
			}

			if (type == typeof(UICamera.ObjectDelegate))
			{
				return new UICamera.ObjectDelegate(__Gen_Delegate_Imp184);
			}

			if (type == typeof(UIEventListener.KeyCodeDelegate))
			{
				return new UIEventListener.KeyCodeDelegate(__Gen_Delegate_Imp185);
			}

			if (type == typeof(UICamera.KeyCodeDelegate))
			{
				return new UICamera.KeyCodeDelegate(__Gen_Delegate_Imp185);
			}

			// UICamera's key-state, axis and move functions have no UIEventListener twin and use
			// __Gen_Delegate_Imp186 to __Gen_Delegate_Imp188.
			if (type == typeof(UICamera.GetKeyStateFunc))
			{
				return new UICamera.GetKeyStateFunc(__Gen_Delegate_Imp186);
			}

			if (type == typeof(UICamera.GetAxisFunc))
			{
				return new UICamera.GetAxisFunc(__Gen_Delegate_Imp187);
			}

			if (type == typeof(UICamera.MoveDelegate))
			{
				return new UICamera.MoveDelegate(__Gen_Delegate_Imp188);
			}

			if (type == typeof(UIInput.OnValidate))
			{
				// The UIInput validator gets its own method because its signature is not shared
				// with any other listed type.
				return new UIInput.OnValidate(__Gen_Delegate_Imp189);
			}

			// UIPanel.OnClippingMoved is the last type listed. A new branch must still come before
			// the final return null to be reachable.
			if (type == typeof(UIPanel.OnClippingMoved))
			{
				return new UIPanel.OnClippingMoved(__Gen_Delegate_Imp190);
			}

            // Reached when no branch matched the requested type. Callers receive null rather than
            // an exception, so they must handle an unsupported delegate type themselves.
            return null;
        }
    }
}
