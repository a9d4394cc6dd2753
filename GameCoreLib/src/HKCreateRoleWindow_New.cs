/*
 * Runs the create-character window. Choosing one of the createHeroButton entries highlights it,
 * rolls a random name, fills the right-hand job panel, restarts the slide tweens, and shows the
 * matching 3D model, effect and sound through HKScene_CrateRole. The choice becomes an index from
 * 0 to 2, which selects entries in the audio lists, showTimes, selfTimes and the model array.
 * Several vp_Timer handles schedule what follows: re-enabling the button colliders, the idle
 * effect, and a repeating Showself animation with its voice. Each handle is cancelled before it is
 * replaced, and OnClose cancels them all along with the audio and scene effects. Pressing the
 * create button turns the selected button's name into a job state and sends the create request.
 */
using UnityEngine;
using GameCoreLib;
using System.Collections.Generic;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.CreateHeroWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKCreateRoleWindow_New : HKUIWindowBase {
	public UISprite spriteBG;
	public HKUICreateRoleItem[] createHeroButton;
	public GameObject currSelectButton;

	public UIButton m_randomButton;
	public UILabel m_randomName;

	public UISprite spriteIcon;
	public UILabel labelJobName;
	public UILabel labelDes;
	public UIButton closeBtn;

	public GameObject createBtn;

	public GameObject currSelectModel;

	/// <summary>
	/// Indexed by the model index from click_create_btn: 0 for Human, 1 for Assassin, 2 for any
	/// other state, in the order InitData adds them.
	/// </summary>
	private List<string> audioSkillStrs = new List<string>();
	private List<string> audioIdleStrs = new List<string> ();
	private string audioBirdStr;
	private GameObject currEffectIdle;
	private AudioObject currAudioBird;

	public EquipWindow3DModelTextureListener xuanzhuan3D;

	/// <summary>
	/// Seconds, per model index, of entry animation before the idle effect starts; the first
	/// Showself follows idleTime seconds later, e.g. for index 1 the idle comes at 4.2s and
	/// Showself at 4.2 + 8 = 12.2s.
	/// </summary>
	float[] showTimes = new float[]{4.85f,4.2f,6.1f};
	/// <summary>
	/// Seconds, per model index, from a Showself start to the next idle effect; the next Showself
	/// comes after selfTimes + idleTime, so index 2 repeats every 3.8 + 8 = 11.8s.
	/// </summary>
	float[] selfTimes = new float[]{4.85f,3.8f,3.8f};
	float idleTime = 8;

	private List<AudioObject> currAudioList = new List<AudioObject>();

	/// <summary>
	/// Every tween here is restarted on each selection; theLastTween is the one GetTheTweenEnder
	/// polls for arrival.
	/// </summary>
	public List<HKUITweenMove> allTween;
	public HKUITweenMove theLastTween;

	public GameObject EVN_Show_Platform;


	public HKCreateRoleWindow_New() : base() {}


	//初始化各类监听
	private void Awake()
	{
		// InitData must run here so the audio name lists exist before any selection indexes them.
		EventDelegate.Add(m_randomButton.onClick, new EventDelegate.Callback(RandomName));
		InitData();

		// Assigned with = so it replaces any earlier handler, while the job buttons use += and add
		// to theirs.
		UIEventListener.Get(createBtn).onClick = createRole;

		for(int count = 0;count < createHeroButton.Length;count++)
		{
			UIEventListener.Get(createHeroButton[count].gameObject).onClick += click_create_btn;
		}
	}

	private void InitData(){
		audioSkillStrs.Add ("Sound_Choose_Man_Skill");
		audioSkillStrs.Add ("Sound_Choose_Woman_Skill");
		audioSkillStrs.Add ("Sound_Choose_Mowu_Skill");
		
		audioIdleStrs.Add ("Sound_Choose_Man_Idle");
		audioIdleStrs.Add ("Sound_Choose_Woman_Idle");
		audioIdleStrs.Add ("Sound_Choose_Mowu_Idle");

		audioBirdStr = "Sound_Choose_Woman_bird";
	}
	
	public override void OnOpen()
	{
		base.OnOpen ();

		//先打开窗口，再播放其他动画


		OpenWindow();
		// Runs after OpenWindow, so the background fades to alpha 0 over 0.3s once the first job
		// is shown.
		SetBGAlpha (false);
		// Only when the field is empty is the platform looked up by name, and it is then added to
		// xuanzhuan3D.model3dList.
		if (null == EVN_Show_Platform) {
			EVN_Show_Platform = GameObject.Find("EVN_Show_Platform");
			xuanzhuan3D.model3dList.Add (EVN_Show_Platform);
		}




	}

	void SetBGAlpha(bool _b){
		// A background that is inactive in the hierarchy is left alone, so after
		// SetCloseBtnState(true) no fade happens.
		if (!spriteBG.gameObject.activeInHierarchy) {
			return;
		}
		if (_b) {
			spriteBG.alpha = 1;
		} else {
			TweenAlpha.Begin (spriteBG.gameObject, 0.3f, 0f);
		}
	}
	
	/// <summary>
	/// 控制关闭按钮的显示
	/// </summary>
	/// <param name="_showBtnClose">If set to <c>true</c> show button close.</param>
	public void SetCloseBtnState(bool _showBtnClose = false)
	{
		// The close button and the background are mutually exclusive: showing one hides the other.
		closeBtn.gameObject.SetActive(_showBtnClose);
		spriteBG.gameObject.SetActive(!_showBtnClose);
	}

	public void OpenWindow()
	{
		// Selecting the first button drives the whole selection path; because OnClose sets
		// currSelectButton to null, this click is not skipped as a repeat after a close.
		click_create_btn (createHeroButton [0].gameObject);
	}









	/// <summary>
	/// Cycle position for the Space-key shortcut in Update.
	/// </summary>
	int index;
	# region test
	//快速换角
	void Update () {
		// Space selects createHeroButton[index] and then advances index 0→1→2→0, so the first
		// press right after opening hits the already selected first button and only plays the
		// select sound.
		if (Input.GetKeyUp (KeyCode.Space)) {
			click_create_btn (createHeroButton [index].gameObject);
			if (index >= 2) {
				index = 0;
			}
			else {
				index++;
			}
		}
	}
	# endregion

	/// <summary>
	/// Pending re-enable of the job button colliders; it is cancelled before each new selection so
	/// an older 4s timer cannot fire during a newer one.
	/// </summary>
	vp_Timer.Handle ColliderTimer;
	void CloseColliderTimer(){
		if (ColliderTimer != null) {
			ColliderTimer.Cancel();
			ColliderTimer = null;
		}
	}

	//点击创角按钮
	public void click_create_btn(GameObject obj)
	{

		// The select sound plays even when the same button is clicked again; the early return
		// below skips everything else.
		HKAudioCommon.playSelected();
		HKSpriteDefine.HKPlayerState createState = HKSpriteDefine.HKPlayerState.Human;
		if (obj == currSelectButton) {
			return;
		}
		// Highlights only the clicked button and records it and its job state; if obj is not in
		// the array, createState stays Human.
		for(int count = 0;count < createHeroButton.Length;count++)
		{
			createHeroButton[count].SetSelected(createHeroButton[count].gameObject == obj);
			//计算当前的id
			if(createHeroButton[count].gameObject == obj)
			{
				currSelectButton = obj;
				createState = createHeroButton[count].currPlayerState;
			}
		}
		
		// RandomName reads currSelectButton, so it must come after the loop above.
		RandomName ();
		// Human maps to 0, Assassin to 1 and any other state to 2; this index picks the sounds,
		// timings and model.
		int _index = createState == HKSpriteDefine.HKPlayerState.Human ? 0 : (createState == HKSpriteDefine.HKPlayerState.Assassin ? 1 : 2);
		SetRightData (createState);
		// Job buttons are made unclickable here and are turned back on by ColliderTimer after 4s.
		foreach(HKUICreateRoleItem _ciri in createHeroButton)
		{
			_ciri.GetComponent<BoxCollider2D>().enabled = false;
		}
		foreach (HKUITweenMove _ciri in allTween) {
			_ciri.ExecuteTween();
		}
		// 哪一个动画是最后一个动画
		GetTheTweenEnder ();
		CloseColliderTimer ();
		ColliderTimer = new vp_Timer.Handle ();
		vp_Timer.In (4f, delegate() {
			foreach (HKUICreateRoleItem _ciri in createHeroButton) {
				_ciri.GetComponent<BoxCollider2D> ().enabled = true;
			}
		}, ColliderTimer);
		ShowModel (_index);

	}

	vp_Timer.Handle tweenTimer;
	void ClosetweenTimer(){
		if (tweenTimer != null) {
			tweenTimer.Cancel();
			tweenTimer = null;
		}
	}

	/// <summary>
	/// 获取当前哪一个动画最后结束
	/// </summary>
	void GetTheTweenEnder(){
		// Polls every 0.1s and reschedules itself until theLastTween's local x is within 0.1 of
		// its target x, then enables all job button colliders; each pass cancels the previous
		// handle, so only one poll is pending.
		ClosetweenTimer ();
		tweenTimer = new vp_Timer.Handle ();
		vp_Timer.In (0.1f, delegate() {
			if(Mathf.Abs(theLastTween.transform.localPosition.x - theLastTween.to.x) <= 0.1f){
				for (int _count = 0; _count < createHeroButton.Length; _count++) {
					createHeroButton [_count].GetComponent<BoxCollider2D> ().enabled = true;
				}
			}else{
				GetTheTweenEnder ();
			}
		}, tweenTimer);
	}

	//_index用于判断点击的是哪一个模型。
	void ShowModel(int _index)
	{	
		//0是灵魂，1是暗影，2是巫师
		SetRightData ((HKSpriteDefine.HKPlayerState)(_index == 0 ? 0 : (_index == 1 ? 100 : 101)));

		//是否播放鸟叫
		if (_index == 1) {
			PlayAudioBird ();
		} else {
			ClearAudioBird ();
		}

		// Scene effects are cleared first; index 1 and index 2 then reload their own entry effect,
		// while index 0 reloads none here.
		HKScene_CrateRole.DestroyEffects ();
		//进入动画特效替换
		if (_index == 1) {
			HKScene_CrateRole.ReLoadEffect (HKScene_CrateRole.effectIdle2Str);
		}else if(_index == 2){
			HKScene_CrateRole.ReLoadEffect (HKScene_CrateRole.effect3ShowStr);
		}

		//播放进入动画的声音
		PlayAudio (_index, true);

		//现实对应的模型
		for (int _countModel = 0; _countModel < HKScene_CrateRole.models.Length; _countModel++) {
			GameObject _tempModel = HKScene_CrateRole.models [_countModel];
			// Only the model at _index is activated; null slots are skipped, but the model at
			// _index itself is dereferenced below and must exist.
			if (null != _tempModel) {
				_tempModel.SetActive (_index == _countModel);
			}
		}

		//播放出场动画
		HKScene_CrateRole.ShowEffectShow (_index);

		currSelectModel = HKScene_CrateRole.models [_index];

		//调整角度
		currSelectModel.transform.localEulerAngles = Vector3.zero;

		xuanzhuan3D.model_3d = currSelectModel;
		// Model rotation input stays off during the entry animation and is turned back on by the
		// idle timer after showTimes[_index] seconds.
		xuanzhuan3D.GetComponent<BoxCollider2D>().enabled = false;
		// Cancels the start, self, idle and tweenTimer handles and destroys the idle effect,
		// including the tweenTimer poll that click_create_btn has just started, so no timer from
		// the previous model can fire.
		TimerCancle ();
		startTimer = new vp_Timer.Handle ();
		// Showself first plays at showTimes + idleTime, e.g. 4.85 + 8 = 12.85s for index 0.
		vp_Timer.In (showTimes [_index] + idleTime, delegate() {			
			ShowSelfAnimator (_index);
		}, startTimer);

		idleTimer = new vp_Timer.Handle ();
		vp_Timer.In (showTimes [_index], delegate() {
			ShowIdleAnimator(_index);
			xuanzhuan3D.GetComponent<BoxCollider2D>().enabled = true;
		}, idleTimer);
	}

	//播放待机动画
	void ShowIdleAnimator(int _index){
		// Only index 0 reloads an idle effect, which is kept in currEffectIdle so TimerIdleCancle
		// can destroy it.
		if (null != currSelectModel) {
			if (_index == 0) {
				currEffectIdle = HKScene_CrateRole.ReLoadEffect (HKScene_CrateRole.effectIdle1Str);
			}
		}
	}

	//播放自己动画
	void ShowSelfAnimator(int _index){
		// Each run replays the idle voice and the Showself state, then schedules itself again
		// after selfTimes + idleTime and the idle effect after selfTimes, so it loops until
		// TimerCancle stops it or the model is null.
		if (null != currSelectModel) {
			//播放自己动画的时候，需要加上相应的音效。音效可能需要被暂停。
			PlayAudio(_index, false);
			
			currSelectModel.GetComponent<Animator> ().CrossFade ("Showself",0.2f);

			// Old self and idle handles are cancelled first, and TimerIdleCancle also destroys the
			// previous idle effect.
			TimerSelfCancle();
			selfTimer = new vp_Timer.Handle ();
			vp_Timer.In (selfTimes[_index] + idleTime, delegate() {			
				ShowSelfAnimator (_index);
			}, selfTimer);		

			TimerIdleCancle();
			idleTimer = new vp_Timer.Handle ();
			vp_Timer.In (selfTimes[_index], delegate() {
				ShowIdleAnimator(_index);
			}, idleTimer);
		}else{
			// With no model, the whole timer chain is cancelled.
			TimerCancle();
			return;
		}
	}

	vp_Timer.Handle startTimer;
	vp_Timer.Handle selfTimer;
	vp_Timer.Handle idleTimer;
	/// <summary>
	/// Used both when switching models and on close.
	/// </summary>
	void TimerCancle(){
		TimerStartCancle ();
		TimerSelfCancle ();
		TimerIdleCancle ();
		ClosetweenTimer ();
	}
	void TimerStartCancle(){
		if (startTimer != null) {
			startTimer.Cancel();
			startTimer = null;
		}
	}

	void TimerSelfCancle(){
		if (selfTimer != null) {
			selfTimer.Cancel();
			selfTimer = null;
		}
	}

	void TimerIdleCancle(){
		if (null != currEffectIdle) {
			Destroy(currEffectIdle);
		}

		if (idleTimer != null) {
			idleTimer.Cancel();
			idleTimer = null;
		}
	}

	/// <summary>
	/// Stops whatever this window is playing, then starts one clip: the skill sound for the entry
	/// or the idle sound for Showself, both chosen by _index.
	/// </summary>
	void PlayAudio(int _index,bool _skillAudio){
		ClearAllAudioObj ();
		if (_skillAudio) {
			currAudioList.Add(HKAudio.Play (audioSkillStrs [_index],1f));
		} else {
			currAudioList.Add(HKAudio.Play (audioIdleStrs [_index],1f));
		}
	}



	/// <summary>
	/// Null entries are skipped, and the list is emptied afterwards.
	/// </summary>
	void ClearAllAudioObj(){
		if (currAudioList.Count > 0) {
			//销毁所有的播放音乐的对象
			for(int _countAudio = 0; _countAudio < currAudioList.Count; _countAudio++){
				if(null != currAudioList[_countAudio]){
					currAudioList[_countAudio].Stop();
				}
			}
			currAudioList.Clear();
		}
	}

	vp_Timer.Handle vpTimerBird;
	/// <summary>
	/// Delay in seconds before the looping bird sound starts for index 1.
	/// </summary>
	public float birdTime = 0.4f;
	/// <summary>
	/// Any earlier bird timer and loop are cleared first, so only one loop plays.
	/// </summary>
	void PlayAudioBird(){
		ClearAudioBird ();
		vpTimerBird = new vp_Timer.Handle ();
		vp_Timer.In (birdTime, delegate() {
			currAudioBird = HKAudio.PlayLoopAudio (audioBirdStr);
		}, vpTimerBird);
	}

	//清除鸟叫
	void ClearAudioBird(){
		if (vpTimerBird != null) {
			vpTimerBird.Cancel ();
		}
		if (null != currAudioBird) {
			currAudioBird.Stop();
		}
	}
	//随机角色名字
	private void RandomName()
	{
		// The job comes from currSelectButton's name, so the button must be set; names other than
		// liehun, anying and mowu fall back to Human.
		HKSpriteDefine.HKPlayerState _createId = HKSpriteDefine.HKPlayerState.Human;
		if(currSelectButton.name.Equals("liehun")){
			_createId = HKSpriteDefine.HKPlayerState.Human;
		}else if(currSelectButton.name.Equals("anying")){
			_createId = HKSpriteDefine.HKPlayerState.Assassin;
		}else if(currSelectButton.name.Equals("mowu")){
			_createId = HKSpriteDefine.HKPlayerState.MoWu;
		}
		string _randomName = string.Empty;
		//当前的职业信息
		switch (_createId) {
		// Assassin takes getGrilName, while MoWu and Human both take getBoyName.
		case HKSpriteDefine.HKPlayerState.Assassin:
			_randomName = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getGrilName ();
			break;
		case HKSpriteDefine.HKPlayerState.MoWu:
			//给一个默认值
			_randomName = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getBoyName();
			break;
			//按照职业信息，随机名字，并且赋值。
		case HKSpriteDefine.HKPlayerState.Human:
			_randomName = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getBoyName ();
			break;
		}
		
		m_randomName.text = _randomName;
	}

	
	/// <summary>
	/// Accepts the name when every character is in U+4E00–U+9FBB or has a code from 20 to 126; an
	/// empty name passes, and "Ab1" passes while a character with code 200 fails.
	/// </summary>
	private bool IsRightChar()
	{
		string s = m_randomName.text;
		char[] charList = s.ToCharArray();
		foreach (char c in charList)
		{
			bool _isChin = System.Text.RegularExpressions.Regex.IsMatch(c.ToString(), "[\\u4e00-\\u9fbb]+$");
			bool _isEn = false;
			int ascNum = (int)c;
			if (_isChin)
			{
				continue;
			}
			else if (ascNum >= 20 && ascNum <= 126)
			{
				_isEn = true;
			}
			if (!_isEn && !_isChin)
			{
				return false;
			}
		}
		return true;
	}
	
	private void CreateRole()
	{
		// On a rejected name only a tip is shown and no request is sent.
		bool b = IsRightChar();
		if (b == false)
		{
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Special symbol is not allowed", 0);
			return;
		}
		// The sex byte is 0 for Assassin and 1 for every other job; QuickCreateRole takes it from
		// the occupation table instead.
		byte sex = 1;
		if (HKApplicationEvent.createState == HKSpriteDefine.HKPlayerState.Assassin)
		{
			sex = 0;
		}
		HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow();
		HKRequestManager.getInstance().reqCreateRole(this.m_randomName.text, (byte)HKApplicationEvent.createState, sex);
	}
	
	///<summary>
	///创建角色按钮回调
	///</summary>
	public void createRole(GameObject obj)
	{
		HKAudio.Play("Sound_UI_Fx_EnterGameButton",1);
		//获取当前选中的按钮信息。需要识别选中的对象是什么。
		//骑士
		if (currSelectButton.name.Equals ("liehun")) {
			HKApplicationEvent.createState = HKSpriteDefine.HKPlayerState.Human;
		}
		//遗忘
		else if(currSelectButton.name.Equals ("anying")){
			
			HKApplicationEvent.createState = HKSpriteDefine.HKPlayerState.Assassin ;
		}else if(currSelectButton.name.Equals ("mowu")){		
			HKApplicationEvent.createState = HKSpriteDefine.HKPlayerState.MoWu ;
		}
		
		// Unknown button names keep the previous createState, which is still copied to
		// selectedHeroOcc; heroId is reset to 0 and firstBuild is flagged before the request.
		HKSpriteManager.heroId = 0;
		HKSpriteManager.selectedHeroOcc = HKApplicationEvent.createState;
		//标注第一次创建角色
		HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().firstBuild = true;
		//正常创角
		CreateRole();
		
	}
	
	/// <summary>
	/// 确认创建角色，用于老用户被踢出游戏不能进入游戏中
	/// 直接申请创角
	/// </summary>
	private void QuickCreateRole()
	{
		// Uses the job already stored in createState rather than the selected button, rolls a name
		// the same way RandomName does, and sends the request without the IsRightChar check or the
		// waiting window.
		HKSpriteDefine.HKPlayerState _createId = HKApplicationEvent.createState;
		string _randomName = string.Empty;
		//当前的职业信息
		switch (_createId) {
		case HKSpriteDefine.HKPlayerState.Assassin:
			_randomName = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getGrilName ();
			break;
		case HKSpriteDefine.HKPlayerState.MoWu:
			//给一个默认值
			_randomName = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getBoyName();

			break;
			//按照职业信息，随机名字，并且赋值。
		case HKSpriteDefine.HKPlayerState.Human:
			_randomName = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getBoyName();
			break;
		}
		//快速创建角色
		table_occupation occupationData = DataBaseManager<HKOccupationlManager,table_occupation>.GetInstance().GetOccupationById((int)_createId);
		HKRequestManager.getInstance().reqCreateRole(_randomName, (byte)HKApplicationEvent.createState,occupationData.sex);
		
		
	}

	public override void OnClose ()
	{
		base.OnClose ();
		// Nulling currSelectButton lets the next OpenWindow select the first button instead of
		// returning early.
		currSelectButton = null;
		spriteBG.gameObject.SetActive (false);
		ClearAllAudioObj ();
		ClearAudioBird ();
		TimerCancle ();
		CloseColliderTimer ();
		HKScene_CrateRole.DestroyEffects();
		HKScene_CrateRole.HideModels ();
		HKScene_CrateRole.HideEffectShows ();

		//关闭窗口的时候，需要清除掉模型信息。如果死亡再创角，3D模型会丢失
		if (xuanzhuan3D.model_3d != null) {
			xuanzhuan3D.model3dList.Clear();
			xuanzhuan3D.model_3d = null;
		}
	}

	/// <summary>
	/// 关闭按钮回调
	/// </summary>
	public void closeWindow()
	{
		HKAudioCommon.playSelected ();
		// Closes this window first, then opens the select-role window with the stored role list.
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CreateHeroWindow);

		HKUISelectRoleWindow window = HKSingletonMonoBehaviour<HKUIManager>.Instance.OpenWindow<HKUISelectRoleWindow>(HKUIDefine.WindowType.SelectRole,false);
		window.SetRoleList(C100003_RoleListBack.rolelistDatas,false);
	}




	//设置右侧数据
	void SetRightData(HKSpriteDefine.HKPlayerState _player){
		// The icon, the description and the job name all come from the occupation row for the
		// state's numeric id.
		table_occupation _table_occupation =DataBaseManager<HKOccupationlManager,table_occupation>.GetInstance().GetOccupationById((int)_player);
		//图标
		HKIconManager.SetImage(spriteIcon,HKAtlasDefine.COMMON_ICON_N,HKSpriteDefine.GetCreateWinJobIconName(_player));

		SetSpriteSize ();
		//描述
		labelDes.text = _table_occupation.profile_i18n ;
		// A name of exactly two characters is spaced out, so "AB" becomes "A  B"; other lengths
		// are shown unchanged.
		if (_table_occupation.name_i18n.Length == 2) {
			labelJobName.text =  _table_occupation.name_i18n [0] + "  " + _table_occupation.name_i18n [1];
		} else {
			labelJobName.text = 	_table_occupation.name_i18n ;
		}
	}

	void SetSpriteSize ()
	{
		// Pixel-perfect sizing runs with a free aspect to take the sprite's native proportions;
		// the width is then fixed at 88 with the height following, so a 64x32 sprite ends at
		// 88x44.
		spriteIcon.keepAspectRatio = UIWidget.AspectRatioSource.Free;
		spriteIcon.MakePixelPerfect ();
		spriteIcon.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
		spriteIcon.width = 88;


	}
}
