/*
 * Contract for rewarded ads across an array of controllers, exposing the current controller and
 * reward, with no per-controller overloads.
 */
using AdsSystem;
using UnityEngine;

public interface IRewardRequester
{
    IAdReward CurrentReward { get; }

    IAdController CurrentController { get; }

    void SetSequences(IAdController[] adControllers);

    void Show(System.Action shownCallback = null, System.Action closedCallback = null, System.Action watchedCallback = null);

    void Request(System.Action<bool> loadedCallback = null);
}
