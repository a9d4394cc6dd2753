/*
 * Drives a countdown display: each of two NGUI buttons starts an iTween value tween from a start
 * fraction down to zero over cdTime seconds. Each update writes the remaining seconds to a label
 * and the fraction to a sprite's fill amount.
 */
using UnityEngine;

public class dalnetorTest : MonoBehaviour
{
    public UIButton btn1;
    public UIButton btn2;


    public UILabel labelNum;
    public UISprite spritebg;

    void Start()
    {
        EventDelegate.Add(btn1.onClick, OnBtnClick);
        EventDelegate.Add(btn2.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        // Both buttons share this handler, so UIButton.current tells which one fired.
        UIButton btn = UIButton.current;
        if (btn == btn1) {
            iTweenFormValue = 1.0f;
            cdTime = 10;
            run();
        }
        else if (btn == btn2) {
            iTweenFormValue = 0.6f;
            cdTime = 10;
            run();
        }
    }

    void OnListenerClick(GameObject go) {
        Debug.LogError("222");
    }


    void run() {
        // Stopping first makes a repeated click restart the countdown instead of stacking tweens.
        iTween.Stop(gameObject);

        iTween.ValueTo(gameObject, iTween.Hash("from", iTweenFormValue, "to", 0f, "time", cdTime, "easetype", iTween.EaseType.linear, "onupdate", "OnCD_Update", "onupdatetarget", gameObject, "oncomplete", "OnCD_Over", "oncompletetarget", gameObject));

    }
    float iTweenFormValue = 0;
    float cdTime = 0;
    void OnCD_Update(float val)
    {
        // For example, btn2 starts at 0.6 with cdTime 10, so the label shows 6; at val 0.25 it
        // shows 2, because Convert.ToInt32 rounds 2.5 to the even value.
        labelNum.text = System.Convert.ToInt32(val*cdTime).ToString();
        spritebg.fillAmount = val;
    }

    void OnCD_Over()
    {
        
    }
}
