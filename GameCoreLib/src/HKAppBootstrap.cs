/*
 * Awake sets up Lua and hands the Lua environment to the hot-fix manager. Start creates the
 * framework prefab once; on later runs it sends the root state back to login instead. On Android,
 * the back key closes the last UI window.
 */
using CatLib;
using GameCoreLib;
using UnityEngine;

public class HKAppBootstrap : MonoBehaviour
{
    private XLua.LuaEnv luaenv = new XLua.LuaEnv();
    private int tick;

    // The Lua patches go in before the framework (made in Start) runs any of the game's code.
    void Awake()
    {
        LoadXlua();
    }

	// Use this for initialization
	void Start ()
    {
		// gameStartMain is static and the object is kept across scene loads, so a second bootstrap
		// finds it set and only switches state.
		if( gameStartMain == null )
        {
            var temp = Resources.Load<GameObject>("HKFramework");
            gameStartMain = Instantiate(temp);
            DontDestroyOnLoad(gameStartMain);
        }
        else
        {
            HKAppMain.appRootState.ChangeState(typeof(HKAppLoginState).FullName);
        }
    }
	
    static GameObject gameStartMain = null;

	// Update is called once per frame
	void Update ()
    {
        if (UnityEngine.Application.platform == RuntimePlatform.Android &&
        Input.GetKeyUp(KeyCode.Escape))
        {
                App.Make<GameCoreLib.UI>().CloseLastWindow();
        }
	}

    void OnGUI()
    {
    }

    private void LoadXlua()
    {
        if (bag == null)
        {
            bag = new XLua.LuaEnv.CustomLoader(Loader);
        }
        // Added before the require so that lua_main is looked up through Loader.
        luaenv.AddLoader(bag);
        luaenv.DoString("require 'lua_main'");
        HKSingletonMonoBehaviour<HKHotFixManager>.GetInstance().env = luaenv;
    }
    static XLua.LuaEnv.CustomLoader bag;
    static byte[] Loader(ref string filename)
    {
        Debug.LogError(Application.dataPath + "/../XLuaHotfix/" + filename + ".lua.bytes");
        // Example: filename lua_main reads <dataPath>/../XLuaHotfix/lua_main.lua.bytes as text and
        // returns it as UTF-8 bytes.
        string path = Application.dataPath + "/../XLuaHotfix/" + filename + ".lua.bytes";
        return System.Text.Encoding.UTF8.GetBytes(System.IO.File.ReadAllText(path));
    }
}
