// Stand-in for NGUI: AnimationOrTween, the play direction of an animation or tween.
namespace AnimationOrTween
{
	public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
}
