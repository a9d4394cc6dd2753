/// <summary>
/// 圣物: the object the player guards in a stage; a sprite of its own whose HP the stage's
/// result reports.
/// </summary>
public class HKSpriteShengWu : HKSpriteL
{
}
