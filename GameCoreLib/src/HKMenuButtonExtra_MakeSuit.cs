using UnityEngine;

/// <summary>
/// Extra part of the menu's suit button: the effect played on it when the player quick-equips
/// (a suit may have become craftable).
/// </summary>
public class HKMenuButtonExtra_MakeSuit : MonoBehaviour
{
    /// <summary>
    /// The effect on the button.
    /// </summary>
    public ParticleSystem dressPar;

    /// <summary>
    /// Shows the button's effect and plays it from the start.
    /// </summary>
    public void ShowDressPar()
    {
        if (dressPar == null)
        {
            return;
        }
        dressPar.gameObject.SetActive(true);
        dressPar.Play(true);
    }
}
