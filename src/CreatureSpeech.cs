/*
 * Speech bubble that starts hidden, pops in with an elastic rotate and scale, and shrinks away two
 * seconds later. A visibility flag ignores repeated Show or Hide calls.
 */
using DG.Tweening;
using UnityEngine;

public class CreatureSpeech : MonoBehaviour
{
    private bool _isVivisle;

    private void Awake()
    {
        _isVivisle = false;
        transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
        // Zero scale and a 90-degree turn give the first Show its pop-in.
        transform.localScale = Vector2.zero;
        gameObject.SetActive(false);
    }

    public void Show()
    {
        if (_isVivisle)
            return;
        _isVivisle = true;
        gameObject.SetActive(true);
        // Stops a hide still shrinking, so its HideDone does not switch the bubble off.
        transform.DOKill();
        transform.DOLocalRotate(new Vector3(0, 0, 0), 0.8f).SetEase(Ease.OutElastic);
        transform.DOScale(Vector3.one, 0.8f).SetEase(Ease.OutElastic);
        Invoke("Hide", 2);
    }

    public void Hide()
    {
        if (_isVivisle == false)
            return;
        _isVivisle = false;
        transform.DOLocalRotate(new Vector3(0, 0, -90), 0.4f).SetEase(Ease.InBack).OnComplete(HideDone);
        transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack);
    }

    private void HideDone()
    {
        // Runs when the hide rotation completes and switches the bubble off.
        gameObject.SetActive(false);
    }

}
