using System.Collections;
using UnityEngine;

/// <summary>
/// A popup that is turned on and off, or shown for a moment by ShowAuto.
/// </summary>
public class CoinPopup : MonoBehaviour
{
    [SerializeField]
    private float _hideDelay = 2f;

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the popup and hides it again after _hideDelay seconds.
    /// </summary>
    public void ShowAuto()
    {
        Show();
        StartCoroutine(HideAfterDelay());
    }

    IEnumerator HideAfterDelay()
    {
        yield return new WaitForSeconds(_hideDelay);
        Hide();
    }
}
