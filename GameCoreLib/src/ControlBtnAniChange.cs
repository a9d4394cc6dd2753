using UnityEngine;

/// <summary>
/// A fight-control button that has one look per occupation: ChangeControlBtnStyle shows the look
/// of the hero's occupation and hides the others (styleObjects in occupation order, the first for
/// occupation 1; guessed).
/// </summary>
public class ControlBtnAniChange : MonoBehaviour
{
    public GameObject[] styleObjects;

    public void ChangeControlBtnStyle()
    {
        if (styleObjects == null || styleObjects.Length == 0)
        {
            return;
        }
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero == null)
        {
            return;
        }
        int index = hero.Data.occupation - 1;
        if (index < 0 || index >= styleObjects.Length)
        {
            index = 0;
        }
        for (int i = 0; i < styleObjects.Length; i++)
        {
            if (styleObjects[i] != null)
            {
                styleObjects[i].SetActive(i == index);
            }
        }
    }
}
