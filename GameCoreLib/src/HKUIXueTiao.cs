/// <summary>
/// Draws a health bar above an HKSpriteL. Init binds the target, picks sprites by its power and
/// resets the trailing bar; Init calls SetSlider itself if Start has not run yet. Each frame,
/// Update writes HP / hp_max into the UISlider, and at most once per TimeSpace milliseconds it
/// moves the trailing BloodBack toward that value, either by width in pixels or through a second
/// slider by steps. While HKUIManager.SpriteUIBan is set the widgets stay hidden, and they show
/// again only on the eleventh Update after the ban clears.
/// </summary>
public class HKUIXueTiao : UnityEngine.MonoBehaviour
{
	public HKSpriteL data;

	/// <summary>
	/// Interval in milliseconds between trailing-bar steps, compared with the elapsed time in
	/// Update.
	/// </summary>
	public float TimeSpace;

	public UISprite BloodBack;

	private UISlider BloodBackSlider;

	public UnityEngine.GameObject sliderForegback;

	public UISprite Blood;

	public UISprite MercenSprite;

	/// <summary>
	/// Time of the last trailing-bar step; Update measures TimeSpace from here.
	/// </summary>
	private System.DateTime lastTime = System.DateTime.Now;

	/// 初始化设置，根据isSliderChange参数能够指定HP滑动块变化的特质
	/// isSliderChange=true则主滑动块HP一顿顿减少，BloodBack直接调整到主滑动块的刻度
	/// isSliderChange=false则主滑动块HP一顿顿减少，BloodBack根据steps参数缓慢的跟随调整到主滑动块的刻度
	bool isSliderChange = true;

	[UnityEngine.HideInInspector]
	private UISlider slider;

	/// <summary>
	/// Set by Init; until then Update does not write HP into the slider.
	/// </summary>
	private bool isSet;

	/// <summary>
	/// Amount the trailing slider drops per step when isSliderChange is false; e.g. going from 1.0
	/// to 0.5 at 0.005 takes 100 steps, one per TimeSpace.
	/// </summary>
	public float steps = 0.005f;

	void Start ()
	{
		SetSlider();
	}

	void SetSlider()
	{
		// Early return makes this idempotent, so both Start and Init can call it.
		if (slider != null) return;
		slider = GetComponent<UISlider>();
		// Widgets start hidden and are shown by Update's frame counter.
		slider.backgroundWidget.enabled = false;
		slider.foregroundWidget.enabled = false;
		if (sliderForegback != null)
		{
			sliderForegback.SetActive(false);
		}
	}

	public void Init(HKSpriteL target, bool _isSliderChange = true)
	{
		data = target;

		isSet = true;
		/// NGUI加载不完全导致上个部分中的语句在Start之前执行
		/// 来不及调用Start(sliderBack的slider组件没被建立)
		/// 强制执行Start语句，建立组件
		if (slider == null)
		{
			SetSlider();
		}
		// The trailing bar starts as wide as the full foreground, matching full HP.
		BloodBack.width = slider.foregroundWidget.width;

		if (_isSliderChange==false)
        {
            if (BloodBackSlider==null)
            {
                BloodBackSlider = BloodBack.GetComponent<UISlider>();
            }
            // The trailing slider restarts full for the slider-based mode.
            BloodBackSlider.value = 1;
        }
		isSliderChange = _isSliderChange;
		if (MercenSprite != null)
		{
			// The mercenary marker shows only for friendly HKMercenL targets.
			if (target is HKMercenL && target.power == HKSpriteDefine.HKSpritePower.Friendly)
			{
				MercenSprite.gameObject.SetActive(true);
			}
			else
			{
				MercenSprite.gameObject.SetActive(false);
			}
		}
		if (target.power == HKSpriteDefine.HKSpritePower.Friendly)
		{
            // Both branches use the same background sprite; only the Blood sprite differs (green
            // for friendly targets).
            BloodBack.spriteName = "DC_UI_Com_HPBG_guai";
			if (Blood != null)
				Blood.spriteName = "DC_UI_Com_HP_Green";
		}
		else
		{
			BloodBack.spriteName = "DC_UI_Com_HPBG_guai";
            if (Blood != null)
				Blood.spriteName = "DC_UI_Com_HP_guai";
		}
	}

	public void Update()
	{
		if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().SpriteUIBan)
		{
			// Resetting the counter restarts the delay, so the bar reappears only after several
			// unbanned frames.
			i = 0;
			slider.backgroundWidget.enabled = false;
			slider.foregroundWidget.enabled = false;
			if (sliderForegback != null)
			{
				sliderForegback.gameObject.SetActive(false);
			}
			return;
		}

		// The counter stops at 11, so this block runs only for the first unbanned frames and
		// enables the widgets once, when it reaches 10.
		if (i <= 10)
		{
			if (i == 10)
			{
				slider.backgroundWidget.enabled = true;
				slider.foregroundWidget.enabled = true;
				if (sliderForegback != null)
				{
					sliderForegback.gameObject.SetActive(true);
				}
			}
			i++;
		}
		if (isSet && data != null && data.HKTransform != null)
		{
			float _value = 0f;

			// Dead targets map to 0; otherwise 1.0f forces floating division, e.g. HP 30 of hp_max
			// 120 gives 0.25.
			if (data.Data.HP <= 0)
			{
				_value = 0f;
			}
			else
			{
				_value = 1.0f * data.Data.HP / data.Data.hp_max;
			}

			slider.value = _value;
		}

		System.TimeSpan span = System.DateTime.Now - lastTime;
		// Elapsed milliseconds are built from the span's seconds and milliseconds parts.
		if (span.Seconds * 1000 + span.Milliseconds > TimeSpace)
		{
			if (isSliderChange==true)
            {
                if ((float)BloodBack.width / slider.foregroundWidget.width > slider.foregroundWidget.width * slider.value)
                {
                    BloodBack.width -= 1;
                }
                else
                {
                    // Sets the trail to the filled width in pixels, e.g. a 100-wide foreground at
                    // value 0.5 gives 50.
                    BloodBack.width = (int)(slider.foregroundWidget.width * slider.value);
                }
            }
            else
            {
                if (BloodBackSlider == null)
                {
                    BloodBackSlider = BloodBack.GetComponent<UISlider>();
                }
                // The trail falls by steps per interval while above the main bar, and it jumps
                // straight to the main value when HP rises.
                if (BloodBackSlider.value > slider.value)
                {
                    BloodBackSlider.value -= steps;
                }
                else
                {
                    BloodBackSlider.value = slider.value;
                }
            }
			// Reset only after a step, so TimeSpace spaces the steps rather than the frames.
			lastTime = System.DateTime.Now;
		}
	}

	/// <summary>
	/// Does one Update pass right away: no frame delay, no timer, and the widgets shown at once
	/// unless banned.
	/// </summary>
	private void ChangeHp()
	{
		if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().SpriteUIBan)
		{
			slider.backgroundWidget.enabled = false;
			slider.foregroundWidget.enabled = false;
			if (sliderForegback != null)
			{
				sliderForegback.gameObject.SetActive(false);
			}
			return;
		}
		slider.backgroundWidget.enabled = true;
		slider.foregroundWidget.enabled = true;
		if (sliderForegback != null)
		{
			sliderForegback.gameObject.SetActive(true);
		}
		if (isSet && data != null && data.HKTransform != null)
		{
			float _value = 0f;

			if (data.Data.HP <= 0)
			{
				_value = 0f;
			}
			else
			{
				_value = 1.0f * data.Data.HP / data.Data.hp_max;
			}

			slider.value = _value;
		}

        if (isSliderChange == true)
        {
            if ((float)BloodBack.width / slider.foregroundWidget.width > slider.foregroundWidget.width * slider.value)
            {
                BloodBack.width -= 1;
            }
            else
            {
                BloodBack.width = (int)(slider.foregroundWidget.width * slider.value);
            }
        }
        else
        {
            if (BloodBackSlider == null)
            {
                BloodBackSlider = BloodBack.GetComponent<UISlider>();
            }
		    if (BloodBackSlider.value > slider.value)
		    {
                BloodBackSlider.value -= steps;
		    }
		    else
		    {
                BloodBackSlider.value = slider.value;
		    }
        }
	}

	/// <summary>
	/// Frame counter for Update's show delay; the ban resets it.
	/// </summary>
	private int i = 0;
}
