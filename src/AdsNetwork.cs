using System;

/// <summary>
/// One entry of GPA.adsNetwork: the network that ShowAd tries first, and the one it shows when that has no ad.
/// </summary>
[Serializable]
public class AdsNetwork{
	public AD adNetwork;
	public AD onFail;
}
