using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the caught animal's sprite on its Image for a moment.
/// </summary>
public class AnimalPopup : CoinPopup
{
    [SerializeField]
    private Sprite[] _animalSprites;

    public void ShowAuto(int animalId)
    {
        GetComponent<Image>().sprite = _animalSprites[animalId];
        ShowAuto();
    }
}
