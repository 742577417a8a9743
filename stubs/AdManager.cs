// Stand-in for the ad network (AdManager): there is no ad network here, so it reports the ad it
// would show, shows none and grants no reward.
using UnityEngine;

public class AdManager
{
    public static readonly AdManager Instance = new AdManager();

    public void ShowSequence(int sequence)
    {
        Debug.Log("AdManager: ad " + sequence + " would show here; no ad network, no reward");
    }
}
