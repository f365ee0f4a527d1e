/*
 * Contract for picking interstitials across several controllers. It exposes the current controller
 * and unit. Its Show and Request overloads either use that choice or target a given controller and
 * id.
 */
using AdsSystem;
using UnityEngine;

public interface IInterstitialRequester
{
    IAdController CurrentController { get; }

    IAdInterstitial CurrentInterstitial { get; }

    void SetSequences(IAdController[] adControllers);

    void Show(System.Action shownCalback = null, System.Action hidedCalback = null);

    void Request(System.Action<bool> loadedCallback = null);

    void Show(IAdController adController, System.Action shownCalback = null, System.Action hidedCalback = null);

    void Request(string id, IAdController adController, System.Action<bool> loadedCallback = null);
}
