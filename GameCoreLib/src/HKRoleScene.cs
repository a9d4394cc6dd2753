/*
 * Holds scene references assigned in the editor: a GameObject array, sky box transforms and
 * several models, with no behaviour of its own.
 */
using UnityEngine;
using XLua;

public class HKRoleScene : MonoBehaviour
{
    public GameObject[] diZuo;
    public Transform[] skyBoxTransform;
    public GameObject liehunModel;
    public GameObject anyingModel;
    public GameObject mowuModel;
    public GameObject modelGameObject;
}
