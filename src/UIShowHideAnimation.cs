using System.Collections;
using UnityEngine;

/// <summary>
/// Shows and hides its content (a child, so this object stays active), playing the "Show" and
/// "Hide" clips of its Animation when it has them. The content starts hidden.
/// </summary>
public class UIShowHideAnimation : MonoBehaviour
{
    private const string SHOW_CLIP = "Show";
    private const string HIDE_CLIP = "Hide";

    [SerializeField]
    private GameObject _content;

    /// <summary>
    /// Optional; without it, or without the clip, the content just turns on or off.
    /// </summary>
    [SerializeField]
    private Animation _animation;

    private void Awake()
    {
        // Hidden at first, as StateControllerConnection assumes until it calls Show.
        _content.SetActive(false);
    }

    /// <summary>
    /// Shows the content after delay seconds; instant skips the Show clip.
    /// </summary>
    public void Show(bool instant, float delay)
    {
        StopAllCoroutines();
        StartCoroutine(ShowAfter(instant, delay));
    }

    /// <summary>
    /// Hides the content after delay seconds, once the Hide clip has played unless instant.
    /// </summary>
    public void Hide(bool instant, float delay)
    {
        StopAllCoroutines();
        StartCoroutine(HideAfter(instant, delay));
    }

    private IEnumerator ShowAfter(bool instant, float delay)
    {
        if (delay > 0)
            yield return new WaitForSeconds(delay);

        _content.SetActive(true);

        if (!instant && HasClip(SHOW_CLIP))
            _animation.Play(SHOW_CLIP, PlayMode.StopAll);
    }

    private IEnumerator HideAfter(bool instant, float delay)
    {
        if (delay > 0)
            yield return new WaitForSeconds(delay);

        if (!instant && HasClip(HIDE_CLIP))
        {
            _animation.Play(HIDE_CLIP, PlayMode.StopAll);
            yield return new WaitForSeconds(_animation[HIDE_CLIP].length);
        }

        _content.SetActive(false);
    }

    private bool HasClip(string clipName)
    {
        return _animation != null && _animation[clipName] != null;
    }
}
