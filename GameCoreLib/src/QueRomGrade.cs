/*
 * Each time the object is enabled, waits twice the current frame time and then sets both
 * background sprites to a width of 1386, overriding any width they had.
 */
using UnityEngine;

public class QueRomGrade : MonoBehaviour
{
    public UISprite s_BG;

    public UISprite s_BG2;

    private void OnEnable()
    {
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(Time.deltaTime * 2f, delegate
        {
            int num = (s_BG2.width = 1386);
            this.s_BG.width = num;
        });
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
