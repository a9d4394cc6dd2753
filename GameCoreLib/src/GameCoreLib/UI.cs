using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using ElnoDex;

namespace GameCoreLib
{
    /// <summary>
    /// The UI service (App.Make&lt;UI&gt;()). A window class names its window type and layer with
    /// [HKUITypeDefine]; the service loads the window's prefab through the resource loader, keeps one
    /// instance a window type under the root of its layer, and keeps the open windows in the order
    /// they were opened.
    /// </summary>
    [HKSingletonTag]
    public partial class UI
    {
        private const string RootName = "HKUI Root(2D)";
        private const string DefaultPrefabFolder = "HKUI/Prefab";

        private static Dictionary<HKUIDefine.WindowType, Type> windowClasses;

        private Dictionary<HKUIDefine.WindowType, HKUIWindowBase> windows = new Dictionary<HKUIDefine.WindowType, HKUIWindowBase>();

        // Open windows, oldest first.
        private List<HKUIWindowBase> openWindows = new List<HKUIWindowBase>();

        // Permanent windows hidden while a window with HidePermanentWindow is open.
        private List<HKUIWindowBase> hiddenPermanents = new List<HKUIWindowBase>();

        private GameObject root;
        private Dictionary<WindowLayerType, GameObject> layerRoots = new Dictionary<WindowLayerType, GameObject>();

        /// <summary>
        /// Opens the window of this type, instantiating it first if needed. A window that is
        /// already open is opened again on top, with OnOpen run again.
        /// </summary>
        public T Open<T>(HKUIDefine.WindowType _type) where T : HKUIWindowBase
        {
            T window = GetInstance<T>(_type);
            if (null == window)
            {
                return null;
            }
            if (openWindows.Remove(window))
            {
                window.RemoveEvents();
            }
            openWindows.Add(window);
            window.gameObject.SetActive(true);
            if (GetDefine(_type) is HKUITypeDefineAttribute define && define.HidePermanentWindow)
            {
                HidePermanentWindows();
            }
            window.OnOpen();
            window.OnShow();
            return window;
        }

        /// <summary>
        /// Closes the window of this type if it is open. With _isAutoSet the permanent windows
        /// that it hid are shown again once no open window hides them.
        /// </summary>
        public void Close(HKUIDefine.WindowType _type, bool _isAutoSet)
        {
            HKUIWindowBase window;
            if (!windows.TryGetValue(_type, out window) || null == window || !openWindows.Contains(window))
            {
                return;
            }
            openWindows.Remove(window);
            window.OnClose();
            window.gameObject.SetActive(false);
            if (_isAutoSet && hiddenPermanents.Count > 0 && !AnyOpenHidesPermanent())
            {
                ShowPermanentWindows();
            }
        }

        /// <summary>
        /// The window of this type if it has been instantiated, open or not; null otherwise.
        /// </summary>
        public T Get<T>(HKUIDefine.WindowType _type) where T : HKUIWindowBase
        {
            HKUIWindowBase window;
            if (windows.TryGetValue(_type, out window) && null != window)
            {
                return window as T;
            }
            return null;
        }

        /// <summary>
        /// The window of this type, instantiated (hidden) if it was not yet.
        /// </summary>
        public T GetInstance<T>(HKUIDefine.WindowType _type) where T : HKUIWindowBase
        {
            T window = Get<T>(_type);
            if (null != window)
            {
                return window;
            }
            return InstanceUIWindow<T>(_type);
        }

        /// <summary>
        /// Loads the window's prefab, puts it hidden under its layer and runs Init. Gives null when
        /// no window class is known for the type.
        /// </summary>
        public T InstanceUIWindow<T>(HKUIDefine.WindowType _type) where T : HKUIWindowBase
        {
            HKUIWindowBase existing;
            if (windows.TryGetValue(_type, out existing) && null != existing)
            {
                return existing as T;
            }
            Type windowClass = GetWindowClass(_type, typeof(T));
            if (null == windowClass)
            {
                HKDebug.Error("no window class for " + _type, "HKDEBUG");
                return null;
            }
            GameObject prefab = LoadPrefab(_type, windowClass);
            GameObject go = NGUITools.AddChild(GetLayerRoot(GetWinLayerByWinType(_type)), prefab);
            go.name = windowClass.Name;
            HKUIWindowBase window = go.GetComponent(windowClass) as HKUIWindowBase;
            if (null == window)
            {
                window = go.AddComponent(windowClass) as HKUIWindowBase;
            }
            window.WindowType = _type;
            window.LayerType = GetWinLayerByWinType(_type);
            go.SetActive(false);
            windows[_type] = window;
            window.Init();
            return window as T;
        }

        /// <summary>
        /// Opens the window of this type inside another window, under _bindParentTransform at
        /// _localPos.
        /// </summary>
        public T Attach<T>(HKUIDefine.WindowType _type, HKUIWindowBase _parent, Transform _bindParentTransform, Vector3 _localPos) where T : HKUIWindowBase
        {
            T window = GetInstance<T>(_type);
            if (null == window)
            {
                return null;
            }
            Transform parent = null != _bindParentTransform ? _bindParentTransform : (null != _parent ? _parent.transform : null);
            if (null != parent)
            {
                window.transform.SetParent(parent, false);
            }
            window.transform.localPosition = _localPos;
            return Open<T>(_type);
        }

        /// <summary>
        /// The types of the open windows, oldest first.
        /// </summary>
        public List<HKUIDefine.WindowType> GetOpenWindowTypes()
        {
            return openWindows.ConvertAll(_window => _window.WindowType);
        }

        public bool IsOpen(HKUIDefine.WindowType _type)
        {
            HKUIWindowBase window;
            return windows.TryGetValue(_type, out window) && null != window && openWindows.Contains(window);
        }

        /// <summary>
        /// True when a window of this layer is open.
        /// </summary>
        public bool HasTypeWindow(WindowLayerType _layerType)
        {
            for (int i = 0; i < openWindows.Count; i++)
            {
                if (openWindows[i].LayerType == _layerType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The layer named by the window class's [HKUITypeDefine]; PrimaryWindow when none names it.
        /// </summary>
        public WindowLayerType GetWinLayerByWinType(HKUIDefine.WindowType _type)
        {
            HKUITypeDefineAttribute define = GetDefine(_type);
            return null != define ? define.LayerType : WindowLayerType.PrimaryWindow;
        }

        /// <summary>
        /// Closes every open window of these layers, newest first.
        /// </summary>
        public void CloseWindowByTypes(WindowLayerType[] _layerTypes)
        {
            List<WindowLayerType> layers = new List<WindowLayerType>(_layerTypes);
            for (int i = openWindows.Count - 1; i >= 0; i--)
            {
                if (i < openWindows.Count && layers.Contains(openWindows[i].LayerType))
                {
                    Close(openWindows[i].WindowType, true);
                }
            }
        }

        /// <summary>
        /// Closes the newest open window that is not part of the permanent screen or a tip (the
        /// back key).
        /// </summary>
        public void CloseLastWindow()
        {
            for (int i = openWindows.Count - 1; i >= 0; i--)
            {
                WindowLayerType layer = openWindows[i].LayerType;
                if (layer == WindowLayerType.PrimaryWindow || layer == WindowLayerType.ModalWindow)
                {
                    Close(openWindows[i].WindowType, true);
                    return;
                }
            }
        }

        private bool AnyOpenHidesPermanent()
        {
            for (int i = 0; i < openWindows.Count; i++)
            {
                HKUITypeDefineAttribute define = GetDefine(openWindows[i].WindowType);
                if (null != define && define.HidePermanentWindow)
                {
                    return true;
                }
            }
            return false;
        }

        private void HidePermanentWindows()
        {
            for (int i = 0; i < openWindows.Count; i++)
            {
                HKUIWindowBase window = openWindows[i];
                if (window.LayerType == WindowLayerType.Permanent && window.gameObject.activeSelf)
                {
                    window.gameObject.SetActive(false);
                    window.HideEvent();
                    hiddenPermanents.Add(window);
                }
            }
        }

        private void ShowPermanentWindows()
        {
            for (int i = 0; i < hiddenPermanents.Count; i++)
            {
                HKUIWindowBase window = hiddenPermanents[i];
                if (null != window && openWindows.Contains(window))
                {
                    window.gameObject.SetActive(true);
                    window.OnShow();
                }
            }
            hiddenPermanents.Clear();
        }

        /// <summary>
        /// The prefab named in the window path table (FindPrefabPath, in the second piece of this
        /// class), or else the prefab named after the window class.
        /// </summary>
        private GameObject LoadPrefab(HKUIDefine.WindowType _type, Type _windowClass)
        {
            string folder = DefaultPrefabFolder;
            string name = _windowClass.Name;
            FindPrefabPath(_type, ref folder, ref name);
            return HKResLoad.GetInstance().Load(name, false, AssetBundleType.Prefab, folder, false) as GameObject;
        }

        partial void FindPrefabPath(HKUIDefine.WindowType _type, ref string _folder, ref string _name);

        private GameObject GetLayerRoot(WindowLayerType _layerType)
        {
            if (null == root)
            {
                root = new GameObject(RootName);
                root.tag = "UIRoot";
                UnityEngine.Object.DontDestroyOnLoad(root);
                layerRoots.Clear();
            }
            GameObject layerRoot;
            if (!layerRoots.TryGetValue(_layerType, out layerRoot) || null == layerRoot)
            {
                layerRoot = NGUITools.AddChild(root, null);
                layerRoot.name = _layerType.ToString();
                layerRoots[_layerType] = layerRoot;
            }
            return layerRoot;
        }

        private static HKUITypeDefineAttribute GetDefine(HKUIDefine.WindowType _type)
        {
            Type windowClass = GetWindowClass(_type, null);
            if (null == windowClass)
            {
                return null;
            }
            return (HKUITypeDefineAttribute)Attribute.GetCustomAttribute(windowClass, typeof(HKUITypeDefineAttribute), false);
        }

        /// <summary>
        /// The window class whose [HKUITypeDefine] names this type. Without one, a concrete T asked
        /// for by the caller is used.
        /// </summary>
        private static Type GetWindowClass(HKUIDefine.WindowType _type, Type _asked)
        {
            if (null == windowClasses)
            {
                windowClasses = new Dictionary<HKUIDefine.WindowType, Type>();
                foreach (Type type in typeof(UI).Assembly.GetTypes())
                {
                    if (!typeof(HKUIWindowBase).IsAssignableFrom(type) || type.IsAbstract)
                    {
                        continue;
                    }
                    HKUITypeDefineAttribute define = (HKUITypeDefineAttribute)Attribute.GetCustomAttribute(type, typeof(HKUITypeDefineAttribute), false);
                    if (null != define && !windowClasses.ContainsKey(define.WindowType))
                    {
                        windowClasses.Add(define.WindowType, type);
                    }
                }
            }
            Type found;
            if (windowClasses.TryGetValue(_type, out found))
            {
                return found;
            }
            if (null != _asked && _asked != typeof(HKUIWindowBase) && !_asked.IsAbstract)
            {
                return _asked;
            }
            return null;
        }

        /// <summary>
        /// The joystick panel's directions, as the stage scripts name them.
        /// </summary>
        public class JoyPanel
        {
            public class JoyPanelLeft
            {
                public enum JoyPadDirection
                {
                    Right
                }
            }
        }
    }
}
