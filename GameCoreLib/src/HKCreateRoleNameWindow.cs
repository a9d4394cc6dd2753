/*
 * A modal window where the player gets a name for a new role. Start hooks up both buttons, and
 * every OnOpen fills the name label with a random name picked by the class in
 * HKApplicationEvent.createState. CreateRole checks each character of the label, then opens a
 * waiting window and sends a create request with the name, the class cast to a byte, and a gender
 * that follows the same class.
 */
using GameCoreLib;
using System.Text.RegularExpressions;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.CreateNameWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKCreateRoleNameWindow : HKUIWindowBase
{
	public UIButton m_randomButton;

	public UIButton m_createRoleButton;

	public UILabel m_randomName;

	private void Start()
	{
		EventDelegate.Add(this.m_randomButton.onClick, new EventDelegate.Callback(this.RandomName));
		EventDelegate.Add(this.m_createRoleButton.onClick, new EventDelegate.Callback(this.CreateRole));
	}

	public override void OnOpen()
	{
		this.RandomName();
	}

	private void RandomName()
	{
		HKSpriteDefine.HKPlayerState hkplayerState = HKApplicationEvent.createState;
		string text = string.Empty;
		// Assassin gets a name from getGrilName, while MoWu and RanQi get one from getBoyName. Any
		// other state leaves the label empty.
		if (hkplayerState != HKSpriteDefine.HKPlayerState.Assassin)
		{
			if (hkplayerState == HKSpriteDefine.HKPlayerState.MoWu)
			{
				text = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getBoyName();
			}
			else if (hkplayerState == HKSpriteDefine.HKPlayerState.RanQi)
			{
				text = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getBoyName();
			}
		}
		else
		{
			text = DataBaseManager<RandomHeroNameManager, object>.GetInstance().getGrilName();
		}
		this.m_randomName.text = text;
	}

	private bool IsRightChar()
	{
		string text = this.m_randomName.text;
		foreach (char c in text)
		{
			bool flag = Regex.IsMatch(c.ToString(), "[\\u4e00-\\u9fbb]+$");
			bool flag2 = false;
			int num = (int)c;
			if (num >= 20 && num <= 126)
			{
				flag2 = true;
			}
			if (!flag && !flag2)
			{
				return false;
			}
		}
		return true;
	}

	private void CreateRole()
	{
		bool flag = this.IsRightChar();
		if (!flag)
		{
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Special symbol is not allowed", 0);
			return;
		}
		// Gender 0 for Assassin and 1 for every other class, matching the girl or boy name chosen
		// in RandomName.
		byte gender = 1;
		if (HKApplicationEvent.createState == HKSpriteDefine.HKPlayerState.Assassin)
		{
			gender = 0;
		}
		HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow(string.Empty);
		HKRequestManager.getInstance().reqCreateRole(this.m_randomName.text, (byte)HKApplicationEvent.createState, gender);
	}

	public override void OnClose()
	{
	}
}
