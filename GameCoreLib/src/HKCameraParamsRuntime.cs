/*
 * Draws an immediate-mode panel of sliders that live-edits the main camera's field of view and
 * several parameters of the follow component, both reached through the camera manager singleton.
 * Each row follows the same pattern: read the current value, show a 300 by 25 slider over a fixed
 * range, write the result back, then label it. While the component is enabled it also listens for
 * the touch library's double-tap event and logs each tap. Because of ExecuteInEditMode, the panel
 * is also drawn in the editor outside play mode.
 */
using UnityEngine;

[NoToLua]
[ExecuteInEditMode]
public class HKCameraParamsRuntime : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnGUI()
	{
		// The vertical group and each horizontal row must be closed by their matching End calls
		// below, or Unity's layout pass reports mismatched groups.
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		// The slider returns the value it was given unless the user drags it, so writing it back
		// on every GUI pass leaves the camera untouched when idle.
		HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().fieldOfView = GUILayout.HorizontalSlider(HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().fieldOfView, 0f, 200f, new GUILayoutOption[]
		{
			GUILayout.Width(300f),
			GUILayout.Height(25f)
		});
		// This reads the value after the assignment above, so the label shows the number just set.
		GUILayout.Label("fov =" + HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().fieldOfView, new GUILayoutOption[0]);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		// Same read, slide and write pattern on the follow component, with a range of 0 to 50, and
		// the manager is looked up again on each access.
		HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().distance = GUILayout.HorizontalSlider(HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().distance, 0f, 50f, new GUILayoutOption[]
		{
			GUILayout.Width(300f),
			GUILayout.Height(25f)
		});
		GUILayout.Label("distance =" + HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().distance, new GUILayoutOption[0]);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().height = GUILayout.HorizontalSlider(HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().height, 0f, 90f, new GUILayoutOption[]
		{
			GUILayout.Width(300f),
			GUILayout.Height(25f)
		});
		GUILayout.Label("height =" + HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().height, new GUILayoutOption[0]);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		// The range covers a full 0 to 360 sweep.
		HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().myRotation = GUILayout.HorizontalSlider(HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().myRotation, 0f, 360f, new GUILayoutOption[]
		{
			GUILayout.Width(300f),
			GUILayout.Height(25f)
		});
		GUILayout.Label("rotation =" + HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().myRotation, new GUILayoutOption[0]);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		// The two offsets are the only signed ranges, from -20 to 20, so the centre can be shifted
		// either way.
		HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().centerOffsetX = GUILayout.HorizontalSlider(HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().centerOffsetX, -20f, 20f, new GUILayoutOption[]
		{
			GUILayout.Width(300f),
			GUILayout.Height(25f)
		});
		GUILayout.Label("centerOffsetX =" + HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().centerOffsetX, new GUILayoutOption[0]);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().centerOffsetY = GUILayout.HorizontalSlider(HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().centerOffsetY, -20f, 20f, new GUILayoutOption[]
		{
			GUILayout.Width(300f),
			GUILayout.Height(25f)
		});
		GUILayout.Label("centerOffsetY =" + HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().centerOffsetY, new GUILayoutOption[0]);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	private void Update()
	{
	}

	private void OnDestroy()
	{
		// OnDisable runs before destruction and already unsubscribes, so this removal normally
		// finds no handler and changes nothing.
		EasyTouch.On_DoubleTap -= new EasyTouch.DoubleTapHandler(this.EasyTouch_On_DoubleTap);
	}

	private void OnDisable()
	{
		EasyTouch.On_DoubleTap -= new EasyTouch.DoubleTapHandler(this.EasyTouch_On_DoubleTap);
	}

	private void OnEnable()
	{
		// Adding here and removing in OnDisable keeps at most one subscription across repeated
		// enable and disable cycles.
		EasyTouch.On_DoubleTap += new EasyTouch.DoubleTapHandler(this.EasyTouch_On_DoubleTap);
	}

	private void EasyTouch_On_DoubleTap(Gesture gesture)
	{
		HKDebug.Log("double tap!!!", "g", "HKDEBUG");
	}

	private bool isShow;

	private float fovValue;
}
