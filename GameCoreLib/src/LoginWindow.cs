/*
 * Drives a login screen: Start registers the window and begins a resource version check, and
 * Update polls the check's stepFlag each frame to switch between the resource progress view and
 * the login form. The login button sends the typed account and password to the server.
 * LoginWindowManager separately creates the login prefab under UIRoot and destroys it at most
 * once.
 */
using GameCoreLib;
using System;
using UnityEngine;
using XLua;

[Hotfix]
public class LoginWindow : HKUIWindowBase{
	public static LoginWindow instance;
	public GameObject loWindow;
	public UISprite button;
	public UILabel id;
	public UILabel pwd;

	private HKResouseVersionCheck versionCheck ;
	public GameObject rescouseWindow;
	public GameObject progress;
	int flag = 0;

	// Use this for initialization
	void Start () {
		UIEventListener.Get(button.gameObject).onClick+=onClick;
		instance = this;
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance ().callParam = this;
		versionCheck = new HKResouseVersionCheck();
		versionCheck.Start();

	}

	public void init(){
	}
	/// <summary>
	/// stepFlag 1 switches to the resource view on the first such frame only, through flag,
	/// advances the check and shows the login form once progress reaches 100; stepFlag 2 shows the
	/// login form directly.
	/// </summary>
	void Update(){
		if (versionCheck.stepFlag == 1) {
			if (instance == null) {
				return;
			}
			
			if (flag == 0) {
				flag = 1;
				showRescouseWindow();
			}
			versionCheck.Update ();
			float pc = versionCheck.loadingProcess ();
			if (pc >= 100) {
				showlogWindow();
			}
			instance.setProgress(versionCheck.loadingProcess());
		} else if (versionCheck.stepFlag == 2) {
			showlogWindow();
		}
	}

	public void showlogWindow(){
		loWindow.SetActive (true);
		rescouseWindow.SetActive (false);
	}

	public void showRescouseWindow(){
		loWindow.SetActive (false);
		rescouseWindow.SetActive (true);
	}

	/// <summary>
	/// Skipped while the resource view is hidden.
	/// </summary>
	public void setProgress(float v){
		if (!rescouseWindow.activeSelf) {
			return;	
		}
		UISlider slider = progress.GetComponent<UISlider> ();
		slider.value = v;
	}

	public void onClick(GameObject obj){
		HKDebug.Log ("click", "g", "HKDEBUG");
		HKRequestManager.getInstance ().reqLoginAccount (id.text,pwd.text);
		HKSingletonInst<HKSDKUtils>.GetInstance ().GaeaDataSDKAutoEvent(String.Empty);

	}
}

public class LoginWindowManager{
	public static LoginWindowManager manager ;
	public GameObject window;
	public bool isDestroy = false;

	public static LoginWindowManager getInstance(){
		if (manager == null) {
			manager = new LoginWindowManager();
		}
		return manager;
	}

	public void open(){
		HKDebug.Log ("打开窗口", "g", "HKDEBUG");
		UnityEngine.Object container = Resources.Load ("DrasanexTest/loginwindow");
		if (container != null) {
			window = NGUITools.AddChild (GameObject.Find ("UIRoot"), container as GameObject);
		}
	}

	/// <summary>
	/// isDestroy makes every later call return early.
	/// </summary>
	public void close(){
		HKDebug.Log ("销毁.........", "g", "HKDEBUG");
		if (isDestroy) {
			return ;
		}
		HKDebug.Log ("销毁11111111111.........", "g", "HKDEBUG");
		MonoBehaviour.DestroyImmediate (window.gameObject,true);
		isDestroy = true;
	}
}
