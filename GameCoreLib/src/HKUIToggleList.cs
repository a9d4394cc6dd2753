/*
 * Runs a set of toggles as one group. When a toggle is clicked, it alone is marked selected, and
 * the EventDelegate list for its position runs. Only the first four positions have lists. Awake
 * plays a sound when the component wakes.
 */
using UnityEngine;
using System.Collections.Generic;
public class HKUIToggleList : UnityEngine.MonoBehaviour
{
    public HKUIToggle[] UIToggles;
    public System.Collections.Generic.List<EventDelegate> Function1Action = new List<EventDelegate>();
    public System.Collections.Generic.List<EventDelegate> Function2Action = new List<EventDelegate>();
    public System.Collections.Generic.List<EventDelegate> Function3Action = new List<EventDelegate>();
    public System.Collections.Generic.List<EventDelegate> Function4Action = new List<EventDelegate>();
    private HKUIToggle currToggle;
    public HKUIToggleList()
    {
        return;
    }
    private void Awake()
    {
        HKAudio.Play("Sound_UI_Window_FlyIn", 1f);
        return;
    }
    private void Start()
    {
        return;
    }
    public void OnHKUIToggleClick(UnityEngine.GameObject go)
    {
        // The toggle is taken from the clicked object, so that object needs an HKUIToggle
        // component for a match.
        this.currToggle = go.GetComponent<HKUIToggle>();
        this.OnHKToggleChange();
        return;
    }
    public void OnHKToggleChange()
    {
        // If currToggle is not in UIToggles, every toggle is deselected but index 0 is still used,
        // so Function1Action runs.
        int selectedIndex = 0;
        for (int i = 0; i < this.UIToggles.Length; i++)
        {
            HKUIToggle toggle = this.UIToggles[i];
            if (toggle != null)
            {
                toggle.SetData(toggle == this.currToggle);
                if (toggle == this.currToggle)
                {
                    selectedIndex = i;
                }
            }
        }

        // Toggles at index 4 or higher get their visual state set, but no actions run.
        switch (selectedIndex)
        {
            case 0:
                this.ExecuteMeath(this.Function1Action);
                return;
            case 1:
                this.ExecuteMeath(this.Function2Action);
                return;
            case 2:
                this.ExecuteMeath(this.Function3Action);
                return;
            case 3:
                this.ExecuteMeath(this.Function4Action);
                return;
            default:
                return;
        }
    }
    private void ExecuteMeath(System.Collections.Generic.List<EventDelegate> list)
    {
        // Empty lists, or lists with no valid delegate, are skipped.
        if(EventDelegate.IsValid(list) == false)
        {
                return;
        }
        
        EventDelegate.Execute(list);
    }
    private void GetCurrToggle()
    {
        // Unity's bool conversion treats a null or destroyed toggle as false, so this returns in
        // that case. Otherwise the first toggle is chosen and applied.
        if(((bool)this.currToggle) == false)
        {
                return;
        }
        
        if(this.UIToggles.Length > 0)
        {
                this.currToggle = this.UIToggles[0];
        }
        
        this.OnHKToggleChange();
    }
    public void SetSelected(int index)
    {
        // Out-of-range high indices are ignored, and the current selection stays as it is.
        if(this.UIToggles.Length <= index)
        {
                return;
        }
        
        this.currToggle = this.UIToggles[index];
        this.OnHKToggleChange();
    }

}
