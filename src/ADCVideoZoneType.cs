/// <summary>
/// AdColony video zone kinds, numbered 0 to 2: None, Interstitial and V4VC.
/// </summary>
public enum ADCVideoZoneType
{
	None,
	Interstitial,
	V4VC
}
