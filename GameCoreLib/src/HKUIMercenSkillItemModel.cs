/// <summary>
/// Holds a skill's id, order and level, where Level 0 means locked, and caches its table row:
/// SkillData refetches when the id or level no longer matches, using the level-1 row for locked
/// skills.
/// </summary>
public class HKUIMercenSkillItemModel
{
	public int orderId;

	public int skillId;

	public int Level;

	private table_mercen_skill skillData;

	public bool IsOpen
	{
		get
		{
			return this.Level > 0;
		}
	}

	public table_mercen_skill SkillData
	{
		get
		{
			if (this.skillData == null || this.skillData.skill_id != this.skillId || (this.IsOpen && this.skillData.skill_level != this.Level) || (!this.IsOpen && this.skillData.skill_level != 1))
			{
				this.skillData = DataBaseManager<HKMercenSpellManager, table_mercen_skill>.GetInstance().GetMercenSpellModel(this.skillId, (!this.IsOpen) ? 1 : this.Level);
			}
			return this.skillData;
		}
	}
}
