/*
 * Receives purchase, refund and restore results by method name and records them in static fields.
 * status holds the latest outcome, while purchasedList and refundedList collect item ids. If
 * another object named BillingFacadeObject already exists, Start clears shouldDispose and returns
 * without starting billing. Otherwise it renames this object to that name, creates BillingFacade
 * and keeps the object across scene loads. Only objects that keep shouldDispose dispose
 * BillingFacade when destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class BillingFacadeObject : MonoBehaviour {
	public static string id;
	public enum Estado {IDLE, PROCESSANDO, SUCESSO, FALHA , CANCELADO};
	public static Estado status= Estado.IDLE;
	static bool notConected = false;
	private bool shouldDispose = true;
	
	public static string s="-";
	public static string s2="--";
	
	public static List<string> purchasedList = new List<string>();
	public static List<string> refundedList = new List<string> ();
	
	public void OnPurchaseSuccess(string itemID)
	{
		status = Estado.SUCESSO;
		purchasedList.Add(itemID);
	}
   public void OnPurchaseFailed(string itemID)
	{
		status = Estado.FALHA;
	}
	
	public void OnPurchaseCancelled(string itemID)
	{
		status = Estado.CANCELADO;
	}
	
	public void OnRefund(string itemID)
	{
		Debug.Log("item refunded: " + itemID);
		refundedList.Add (itemID);
	}

	public void OnRestorePurchasesSuccess()
	{		
		status = Estado.SUCESSO;
		// Restore outcomes, success or failure, also tell MenuStore the restore request has
		// finished.
		MenuStore.SetRestorePurchasesRequestFinished();
	}

	public void OnRestorePurchasesFailed(string error)
	{
		status = Estado.FALHA;
		MenuStore.SetRestorePurchasesRequestFinished();
	}
	
	public void Start()
	{
		if(GameObject.Find ("BillingFacadeObject") != null)
		{
			shouldDispose = false;
			return;
		}
		status = Estado.IDLE;
		this.name = "BillingFacadeObject";
		BillingFacade.getInstance();
		DontDestroyOnLoad (this);	
	}
	void OnDestroy()
	{
		if(shouldDispose)
		{
			BillingFacade.getInstance().Dispose();
		}
	}
}
