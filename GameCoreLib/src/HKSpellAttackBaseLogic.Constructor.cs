/// <summary>
/// A logic made without a parent spell (HKSpellMother declares no constructor); its parent stays
/// null until it is set.
/// </summary>
public partial class HKSpellAttackBaseLogic {
    public HKSpellAttackBaseLogic() {
    }
}
