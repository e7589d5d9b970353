/*
 * Moves a Tapjoy point balance into the game's cash by polling TapjoyManager. Start requests the
 * balance and a featured app. Update reads the balance once response 4 arrives and spends all of
 * it with request 8. On success it adds the amount to selectChopper.cash and saves that under the
 * CASH key. A new balance request goes out every 5 seconds.
 */
using UnityEngine;

public class UnlockTapjoy : MonoBehaviour
{
	private TapjoyManager manager;
	private bool requestedGetPoints = false;
	private bool requestedSpentPoints = false;
	private float elapsedTime = 0;
	private int userBalance = 0;
	public SpriteText earnedMsg;
	public UIPanelManager panelManager;

	public void Start()
	{
		manager = TapjoyManager.GetInstance();
		TapjoyManager.GetInstance().EnableLogging(false);
		TapjoyManager.GetInstance().RequestGetTapPoints();
		requestedGetPoints = true;
		TapjoyManager.GetInstance().RequestGetFeaturedApp();
		
	}
	
	public void Update()
	{
		if(userBalance > 0){		
			if(requestedSpentPoints){				
				if(manager.DidResponseReceived(8)){
					requestedSpentPoints = false;
					elapsedTime = 0;
					selectChopper.cash += userBalance;
					userBalance = 0;
					PlayerPrefs.SetInt("CASH", selectChopper.cash);					
				}
				else if(manager.DidRequestFailed(8)){
					Debug.Log("An error ocurred in the network connection.\nPlease try again later");
					requestedSpentPoints = false;
				}
			}
			else {
				// A spend is issued on each frame where a positive balance has no pending spend;
				// the return value records whether the request went out.
				requestedSpentPoints =  manager.RequestSpendTapPoints(userBalance);
			
			}
		}
		
		if(requestedGetPoints){
			if(manager.DidResponseReceived(4)){
				userBalance = manager.GetTotalTapPoints();
				requestedGetPoints = false;
			}
			else if(manager.DidRequestFailed(4)){
			}
		}
		
		elapsedTime += Time.deltaTime / Time.timeScale;
		if(elapsedTime > 5){
			requestedGetPoints = manager.RequestGetTapPoints();
			elapsedTime = 0;
			
			if(manager.DidRequestFailed(1)){
				manager.RequestGetFeaturedApp();
			}
		}
	 
	}
}
