/*
 * Attribute that records a window's layer type, window type and whether it hides the permanent
 * window.
 */
using System;
using UnityEngine;
using LitJson;


namespace GameCoreLib
{
    public class HKUITypeDefineAttribute : System.Attribute
    {
        public WindowLayerType LayerType;

        public HKUIDefine.WindowType WindowType;

        public bool HidePermanentWindow;
    }
}
