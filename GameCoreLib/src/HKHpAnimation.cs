using UnityEngine;

/// <summary>
/// 血条/经验条动画: moves a progress bar to a new value, at once or, given a delay and a
/// duration, after the delay over the duration, so a second bar can trail the first.
/// </summary>
public class HKHpAnimation : MonoBehaviour
{
    public UIProgressBar progressBar;

    private float fromValue;
    private float toValue;
    private float delay;
    private float duration;
    private float elapsed;
    private bool playing;

    /// <summary>
    /// With no duration the bar takes the value at once; a newer call replaces a running one.
    /// </summary>
    public void setValue(float _value, float _delay = 0f, float _duration = 0f)
    {
        if (progressBar == null)
        {
            progressBar = GetComponent<UIProgressBar>();
            if (progressBar == null)
            {
                return;
            }
        }
        if (_duration <= 0f && _delay <= 0f)
        {
            playing = false;
            progressBar.value = _value;
            return;
        }
        fromValue = progressBar.value;
        toValue = _value;
        delay = _delay;
        duration = _duration;
        elapsed = 0f;
        playing = true;
    }

    void Update()
    {
        if (!playing || progressBar == null)
        {
            return;
        }
        elapsed += Time.deltaTime;
        if (elapsed < delay)
        {
            return;
        }
        float t = duration > 0f ? Mathf.Clamp01((elapsed - delay) / duration) : 1f;
        progressBar.value = Mathf.Lerp(fromValue, toValue, t);
        if (t >= 1f)
        {
            playing = false;
        }
    }
}
