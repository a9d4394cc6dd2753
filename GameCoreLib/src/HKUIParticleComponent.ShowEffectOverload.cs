/// <summary>
/// The one-argument ShowEffect that HKSZCZ_StepInfoUI and HKUIMercenGroupPreviewTip call: it
/// shows the effect.
/// </summary>
public partial class HKUIParticleComponent
{
    public void ShowEffect(string effect_path)
    {
        ShowEffect(effect_path, true);
    }
}
