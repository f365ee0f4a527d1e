namespace AdsSystem
{
    /// <summary>
    /// The placement ids that IAdController.Init takes for later requests.
    /// </summary>
    [System.Serializable]
    public class AdIds
    {
        public string BannerId;
        public string InterstitialId;
        public string RewardId;
    }
}
