/*
 * Only stores a public InvokeData value on a GameObject.
 */
using System.Reflection;
using UnityEngine;

namespace jaldatec.component
{
    public class MethodInvoker : MonoBehaviour
    {
        public jaldatec.system.InvokeData Data;
    }
}
