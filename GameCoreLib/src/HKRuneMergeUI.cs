/*
 * Plays the upgrade sound after the base merge success handling.
 */
using UnityEngine;

public class HKRuneMergeUI : HKMergeBaseUI {
    public override void ExecuteSucceed() {
        base.ExecuteSucceed();
    
        HKAudio.Play("Sound_UI_UpgradeLevel", 1f);
    }
}
