/*
 * Drives one milestone chest on the guild altar progress bar. SetData colours the threshold number
 * and shows the "_Open" chest sprite once the chest is claimed. It also marks the chest claimable
 * when progress has reached the threshold and it is still unclaimed. SetParticleState then loops
 * the chest animation and toggles two particle effects to match. The chest's default sprite name
 * and local position are captured on the first SetData, so later calls can restore them.
 */
using UnityEngine;

public class HKGuildAltarProgressItem : MonoBehaviour
{
  public UILabel labelNum;
  public UISprite spriteChest;
  public ParticleSystem chestHouParticle;
  public ParticleSystem chestQianParticle;
  public GameObject particleParentObj;
  private string SpriteChestDefaultName;
  private Vector3 sprteChestPostion;
  private Animation animation;
  [HideInInspector]
  public bool currIsReceive;
  [HideInInspector]
  public table_guild_exp_gift Curr;

  private void Start()
  {
  }

  private void Update()
  {
  }

  public void CloseWin()
  {
  }

  public void SetData(
    int currNum,
    int itemNum,
    bool _isReceive,
    table_guild_exp_gift _model)
  {
    // Claimable means unclaimed and reached. For example, currNum 120 with itemNum 100 and not
    // received gives true, and the same numbers after claiming give false.
    this.currIsReceive = !_isReceive && currNum >= itemNum;
    this.Curr = _model;
    // The NGUI colour tag prefixes the threshold: grey while progress is below it, lighter once it
    // has been reached.
    if ((UnityEngine.Object) this.labelNum != (UnityEngine.Object) null)
      this.labelNum.text = string.Format("{0}{1}", currNum < itemNum ? (object) "[878A91]" : (object) "[B5C9E5]", (object) itemNum);
    if ((UnityEngine.Object) this.spriteChest != (UnityEngine.Object) null)
    {
      // The capture runs only once, so "_Open" is never appended twice and the restore position
      // stays the layout one rather than a mid-animation one.
      if (this.SpriteChestDefaultName == null || this.SpriteChestDefaultName.Length == 0)
      {
        this.SpriteChestDefaultName = this.spriteChest.spriteName;
        this.sprteChestPostion = this.spriteChest.transform.localPosition;
      }
      this.spriteChest.spriteName = !_isReceive ? this.SpriteChestDefaultName : this.SpriteChestDefaultName + "_Open";
    }
    this.SetParticleState(this.currIsReceive);
  }

  public void SetParticleState(bool isShow)
  {
    if ((UnityEngine.Object) this.spriteChest != (UnityEngine.Object) null)
    {
      // The Animation component is looked up on spriteChest lazily and cached for later calls.
      if ((UnityEngine.Object) this.animation == (UnityEngine.Object) null)
        this.animation = this.spriteChest.GetComponent<Animation>();
      this.animation.enabled = isShow;
      // Turning the effect off snaps the chest back to its captured position, undoing any offset
      // the looping animation left.
      if (!isShow)
        this.spriteChest.transform.localPosition = this.sprteChestPostion;
      else
      {
        this.animation.Play();
        this.animation.wrapMode = WrapMode.Loop;
      }
    }
    // The particles are toggled even when spriteChest is not assigned.
    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.chestHouParticle, isShow, false);
    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.chestQianParticle, isShow, false);
  }
}
