using UnityEngine;

/// <summary>
/// 耍酷: makes a hero model shown in the UI strike its show-off pose after its clothes change.
/// </summary>
public static class HKHeroUIModeShuaku
{
    /// <summary>
    /// The pose the UI previews play on a dressed model (HKPlayerAvatar, HKUIRoleInfoView,
    /// HKFashionEquipPreview all play this state).
    /// </summary>
    public const string ShuakuState = "STATE_OTHER.Siut";

    /// <summary>
    /// Plays the pose on _model's Animator (on the object or below it). _occupation is the hero's
    /// class; every class uses the same state name in the code.
    /// </summary>
    public static void PlayerShuaku(GameObject _model, int _occupation)
    {
        if (_model == null)
        {
            return;
        }
        Animator animator = _model.GetComponent<Animator>();
        if (animator == null)
        {
            animator = _model.GetComponentInChildren<Animator>();
        }
        if (animator != null)
        {
            animator.Play(ShuakuState);
        }
    }
}
