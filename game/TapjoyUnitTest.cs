/*
 * Serves as a manual test screen for the Tapjoy plugin. OnGUI buttons call TapjoyManager, and most
 * raise a per-request flag, while Update polls each frame for a bitmask of finished responses. For
 * each raised flag, a matching response bit triggers its action (full-screen featured app, banner
 * ad, or a points total in the label) and clears the flag, while a failed request only puts error
 * text in the label. Escape quits the application.
 */
using UnityEngine;

public class TapjoyUnitTest : MonoBehaviour {
	
	/// <summary>
	/// Each flag marks a request still waiting for its response. Update clears it only when the
	/// matching response bit appears.
	/// </summary>
	private bool queryFeaturedApp = false;
	private bool queryDisplayAd = false;
	private bool queryTapPoints = false;
	private bool querySpendPoints = false;
	private bool queryAwardPoints = false;
	/// <summary>
	/// Shows the latest points total or network error text, and stays empty until a response
	/// arrives.
	/// </summary>
	private string tapPointsLabel = string.Empty;
	private string showOffers = "show offers";
	private string featuredApp = "show featured app";
	private string displayAd = "display ad";
	private string getPoints = "get tap points";
	private string spendPoints = "spend points";
	private string awardPoints = "award points";
	
	void Start() {
		TapjoyManager.GetInstance().EnableLogging(true);
	}
	
	/// <summary>
	/// Opening offers raises no flag, so Update never polls for it.
	/// </summary>
	public void ShowOffers() 
	{
		TapjoyManager.GetInstance().ShowOffers();
	}
	
	private void FeaturedApp() 
	{
		TapjoyManager.GetInstance().RequestGetFeaturedApp();
		queryFeaturedApp = true;
	}
	
	private void DisplayAd() 
	{
		TapjoyManager.GetInstance().RequestDisplayAd();
		queryDisplayAd = true;
	}
	
	private void GetPoints() 
	{
		TapjoyManager.GetInstance().RequestGetTapPoints();
		queryTapPoints = true;
	}
	
	private void SpendPoints() 
	{
		// Spends 10 points, and AwardPoints below adds the same amount.
		TapjoyManager.GetInstance().RequestSpendTapPoints(10);
		querySpendPoints = true;
	}
	
	private void AwardPoints() 
	{
		TapjoyManager.GetInstance().RequestAwardTapPoints(10);
		queryAwardPoints = true;
	}
	
	void OnGUI() 
	{
		//calc som helpful info for our layout
		int curHeight = 25;
		int btnHeight = 20;
		int btnWidth = 100;
		int buffer = 5;
		// Rows stack 25 px apart (a 20 px button plus a 5 px gap): the label at y 25, then buttons
		// at 50, 75, 100 and so on.
		GUI.Label(new Rect(15, curHeight, 200, 20), tapPointsLabel);
		curHeight += (btnHeight + buffer);
		
		//interface navigation buttons
		if (GUI.Button(new Rect(15, curHeight, btnWidth, btnHeight), showOffers)) { ShowOffers(); }
		curHeight += (btnHeight + buffer);
		if (GUI.Button(new Rect(15, curHeight, btnWidth, btnHeight), featuredApp)) {FeaturedApp(); }
		curHeight += (btnHeight + buffer);		
		if (GUI.Button(new Rect(15, curHeight, btnWidth, btnHeight), getPoints)) {GetPoints(); }
		curHeight += (btnHeight + buffer);
		if (GUI.Button(new Rect(15, curHeight, btnWidth, btnHeight), spendPoints)) {SpendPoints(); }
		curHeight += (btnHeight + buffer);		
		if (GUI.Button(new Rect(15, curHeight, btnWidth, btnHeight), awardPoints)) {AwardPoints(); }
		curHeight += (btnHeight + buffer);
		if (GUI.Button(new Rect(15, curHeight, btnWidth, btnHeight), displayAd)) {
			curHeight += (btnHeight + buffer);
			DisplayAd(); 
		}
		curHeight += (btnHeight + buffer);		
	}
	
	private void Update() 
	{
		//quit
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
		
		// Each RequestType value is tested as a bit with &, so several requests can complete in
		// the same frame and are all handled.
		int responses = TapjoyManager.GetInstance().UpdateRequestedResponses();
		
		if (queryFeaturedApp) {
			if ((responses & (int)RequestType.GetFeaturedApp) != 0) {
				Debug.Log("QUERY FEATURED APP: ");
				TapjoyManager.GetInstance().ShowFeaturedAppFullScreen();
				queryFeaturedApp = false;
			} else {
				// On failure the flag stays set, so the check repeats each frame and the error
				// text is rewritten until a response arrives.
				if (TapjoyManager.GetInstance().DidRequestFailed((int)RequestType.GetFeaturedApp)) {
					tapPointsLabel = "An error ocurred in the network connection.\nPlease try again later";
				}
			}
		}
		
		if (queryDisplayAd) {
			if ((responses & (int)RequestType.GetDisplayAd) != 0) {
				TapjoyManager.GetInstance().ShowBannerAd(0, 0);
				queryDisplayAd = false;
			} else {
				if (TapjoyManager.GetInstance().DidRequestFailed((int)RequestType.GetDisplayAd)) {
					tapPointsLabel = "An error ocurred in the network connection.\nPlease try again later";
				}
			}
		}
				
		if (queryTapPoints) {
			if ((responses & (int)RequestType.GetTapPoints) != 0) {
				// Get, spend and award all end by showing the total from GetTotalTapPoints.
				tapPointsLabel = "Total TapPoints: " + TapjoyManager.GetInstance().GetTotalTapPoints().ToString();
				queryTapPoints = false;
			} else {
				if (TapjoyManager.GetInstance().DidRequestFailed((int)RequestType.GetTapPoints)) {
					tapPointsLabel = "An error ocurred in the network connection.\nPlease try again later";
				}
			}
		}
		
		if (querySpendPoints) {
			if ((responses & (int)RequestType.SpendTapPoints) != 0) {
				tapPointsLabel = "Total TapPoints: " + TapjoyManager.GetInstance().GetTotalTapPoints().ToString();
				querySpendPoints = false;
			} else {
				if (TapjoyManager.GetInstance().DidRequestFailed((int)RequestType.SpendTapPoints)) {
					tapPointsLabel = "An error ocurred in the network connection.\nPlease try again later";
				}
			}
		}
		
		if (queryAwardPoints) {
			if ((responses & (int)RequestType.AwardTapPoints) != 0) {
				tapPointsLabel = "Total TapPoints: " + TapjoyManager.GetInstance().GetTotalTapPoints().ToString();
				queryAwardPoints = false;
			} else {
				if (TapjoyManager.GetInstance().DidRequestFailed((int)RequestType.AwardTapPoints)) {
					tapPointsLabel = "An error ocurred in the network connection.\nPlease try again later";
				}
			}
		}
	}
}
