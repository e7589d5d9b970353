/// <summary>
/// Kinds of Tapjoy request, with the bits of TapjoyManager's kRequest values.
/// </summary>
public enum RequestType
{
	GetFeaturedApp = TapjoyManager.kRequestFeaturedApp,
	GetDisplayAd = TapjoyManager.kRequestDisplayAd,
	GetTapPoints = TapjoyManager.kRequestGetPoints,
	SpendTapPoints = TapjoyManager.kRequestSpendPoints,
	AwardTapPoints = TapjoyManager.kRequestAwardPoints
}
