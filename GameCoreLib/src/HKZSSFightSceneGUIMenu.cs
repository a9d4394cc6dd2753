/*
 * Sets up a test fight scene and draws a debug GUI for swapping the rune on one hero spell. Start
 * places the hero at a fixed position, opens the fight button window, installs four spells by id
 * and spawns monster 4001 at the hero's position. Each rune button in OnGUI replaces the rune list
 * of spell 1001 with a single id, which relies on Start having installed that spell.
 */
using UnityEngine;

public class HKZSSFightSceneGUIMenu : MonoBehaviour {

	private int addMonsterId;
	private HKSpriteMonsterL monsterL;
	void Start () {

		// The hero must enter the map first, because the spell installs and the monster spawn
		// below both read the manager's Hero.
		HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().HeroEnterMap (new Vector3 (-310.6f, 0, 16.8f));
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance ().OpenWindow (HKUIDefine.WindowType.FightButton, false);


		int[] spells_list = {
			1001,
			1002,
			1003,
			1005
		};
		// Spell 1001 from this list is the one every rune button below edits.
		foreach (var id  in spells_list) {
			HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.InstallSpellDataById (id);
		}

		// The monster appears at the hero's current position, which by now is the point given to
		// HeroEnterMap.
		monsterL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().AddMonsterEnterMap (
			4001, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.HKTransform.position, Vector3.zero,
			-1, true);
	}

	/// <summary>
	/// Buttons are 100 by 50 pixels, spaced 100 apart along x: the first row starts at x 50, y 50
	/// and the second at x 0, y 100.
	/// </summary>
	void OnGUI(){
		if (GUI.Button (new Rect (50,50,100,50),"深砍")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetSpellDataById(1001);
			// Clearing first leaves exactly one rune, so a later press replaces this rune instead
			// of stacking onto it; here the list ends as [1001].
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1001);
		}
		if (GUI.Button (new Rect (150,50,100,50),"吸血")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetSpellDataById(1001);
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1002);
		}
		if (GUI.Button (new Rect (250,50,100,50),"愤怒")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetSpellDataById(1001);
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1003);
		}
		if (GUI.Button (new Rect (350,50,100,50),"弱化")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetSpellDataById(1001);
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1004);
		}
		if (GUI.Button (new Rect (450,50,100,50),"战意")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetSpellDataById(1001);
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1005);
		}
		if (GUI.Button (new Rect (550,50,100,50),"忍耐")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetSpellDataById(1001);
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1006);
		}
		if (GUI.Button (new Rect (650,50,100,50),"寒冰")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetSpellDataById(1001);
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1007);
		}


		if (GUI.Button (new Rect (0,100,100,50),"战吼")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetSpellDataById(1001);
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1008);
		}
		if (GUI.Button (new Rect (100,100,100,50),"残忍")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetSpellDataById(1001);
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1009);
		}
		if (GUI.Button (new Rect (200,100,100,50),"突进")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.GetSpellDataById(1001);
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1010);
		}
		if (GUI.Button (new Rect (300, 100, 100, 50), "致残")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.GetSpellDataById (1001);
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1011);
		}
		if (GUI.Button (new Rect (400, 100, 100, 50), "狂热")) {
			var spellL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.GetSpellDataById (1001);
			spellL.Data.RunesList.Clear ();
			spellL.Data.RunesList.Add (1012);
		}
		// The atlas returned for this path is not kept.
		if (GUI.Button (new Rect (500, 100, 100, 50), "加载图集")) {
			HKAtlasManager.GetAtlas ("HKAtlas/Atlas_CommonUI/HKAtlas_CommonUI");
		}
	}

}
