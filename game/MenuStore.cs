/*
 * Runs in-app purchases and purchase restores for seven helicopter items through BillingFacade and
 * the shared BillingFacadeObject state. Start registers the product IDs as non-consumables once
 * per run. BuyItem or restorePurchases sets checkTransaction, and Update then polls
 * BillingFacadeObject.status and purchasedList every frame. The product ID at the head of
 * purchasedList is mapped back to an ItemToBuy; if it is known, it is unlocked through
 * AngularSelect, removed from the list, and the panel manager shows a result panel. Restore state
 * is held in static fields, so SetRestorePurchasesRequestFinished and HadAnyPurchasesRestored work
 * without an instance.
 */
using UnityEngine;
using System.Text;

public class MenuStore : MonoBehaviour 
{	
	//Constant with productsIDs.
	private const string		HELI_01		= "com.galbelor.rescueteam.heli01";
	private const string		HELI_02    = "com.galbelor.rescueteam.heli02";
	private const string		HELI_03    = "com.galbelor.rescueteam.heli03";
	private const string		HELI_04	   = "com.galbelor.rescueteam.heli04";
	private const string		HELI_05    = "com.galbelor.rescueteam.heli05";
	private const string		HELI_06    = "com.galbelor.rescueteam.heli06";
	private const string		HELI_07    = "com.galbelor.rescueteam.heli07";
	
	/// <summary>
	/// Values start at 1, so 0, which GetItemIDByName returns for an unknown ID, matches no member.
	/// BuyItem casts its int argument straight to this type.
	/// </summary>
	public enum ItemToBuy
	{
		Heli01  = 1,
		Heli02	= 2,
		Heli03	= 3,
		Heli04	= 4,
		Heli05	= 5,
		Heli06	= 6,
		Heli07	= 7
	}
	
	/// <summary>
	/// Static, so the list goes to BillingFacade once per run even though Start runs for every
	/// MenuStore that is created.
	/// </summary>
	private static bool s_nonConsumableListIssued = false;
	
	/// <summary>
	/// Set by BuyItem, but Update overwrites it from the head of purchasedList before
	/// ProcessItemBought reads it.
	/// </summary>
	private ItemToBuy itemToBuy;
	/// <summary>
	/// Gates all polling in Update. It stays true until a non-restore purchase succeeds, a failure
	/// or cancel arrives, or a restore finishes.
	/// </summary>
	private bool checkTransaction;
	private float time;
	private float timeout;
	private bool errorProblemItunes;
	
	private float timerToShowErrorMessage;	
	
	public 	  UIPanelManager panelManager;
	public 	  SpriteText earnedMessage;
	
	private static bool isRestorePurchasesMode;
	/// <summary>
	/// Starts true and is cleared only by restorePurchases; it becomes true again when
	/// SetRestorePurchasesRequestFinished is called.
	/// </summary>
	private static bool finishedRestorePurchasesRequest;	
	
	private static bool hadAnyPurchasesRestore;
	
	/// <summary>
	/// Resets the static restore flags as well, so a newly created MenuStore also drops restore
	/// state left by an earlier one.
	/// </summary>
	void Start () 
	{		
		checkTransaction = false;
		errorProblemItunes = false;
		timerToShowErrorMessage = 0;
		
		isRestorePurchasesMode = false;
		finishedRestorePurchasesRequest = true;
		
		hadAnyPurchasesRestore = false;
		
		if( !s_nonConsumableListIssued )
		{
			// Builds "id1|id2|...|id7": each ID except the last gets a trailing pipe.
			StringBuilder sBuilder = new StringBuilder();
			sBuilder.Append(HELI_01+"|");
			sBuilder.Append(HELI_02+"|");
			sBuilder.Append(HELI_03+"|");
			sBuilder.Append(HELI_04+"|");
			sBuilder.Append(HELI_05+"|");
			sBuilder.Append(HELI_06+"|");
			sBuilder.Append(HELI_07);
			BillingFacade.getInstance().setNonConsumableList(sBuilder.ToString());
			s_nonConsumableListIssued = true;
		}
	}
	
	void Update()
	{
		if(checkTransaction)
		{
			
			// In the editor, only a non-empty purchasedList is acted on and status is not
			// consulted.
			if(Application.isEditor && BillingFacadeObject.purchasedList.Count>0)
			{
				if(BillingFacadeObject.purchasedList.Count>0)
				{
					// Only the head entry is handled per frame; later entries wait for later
					// frames.
					itemToBuy = GetItemIDByName(BillingFacadeObject.purchasedList[0]);
					// On false, ProcessItemBought has already shown the ERROR panel, and the entry
					// is not removed here.
					if(ProcessItemBought())
					{
						errorProblemItunes = false;
						
						if(BillingFacadeObject.purchasedList.Count > 0)
						{
							BillingFacadeObject.purchasedList.RemoveAt(0);
						}
						
						BillingFacadeObject.status = BillingFacadeObject.Estado.IDLE;
						
						// In restore mode checkTransaction stays true, so the following frames
						// keep consuming restored entries.
						if( !isRestorePurchasesMode )
						{
							checkTransaction = false;
							panelManager.BringIn("CHOPPERS");	
						}
					
						if( isRestorePurchasesMode )
						{
							hadAnyPurchasesRestore = true;
						}
						// Returning here means restore completion is never checked in the same
						// frame that consumed an entry.
						return;
					}
				}
				
				if( isRestorePurchasesMode && finishedRestorePurchasesRequest )
				{
					Debug.Log("Restore mode finished");
					
					BillingFacadeObject.status = BillingFacadeObject.Estado.IDLE;
					checkTransaction = false;
					isRestorePurchasesMode = false;
					
					panelManager.BringIn("RESTORE PURCHASE DONE");	
				}
			}
			else if(!Application.isEditor && checkTransaction)
			{
			   
				// On a device, a queued ID is processed even when status is not SUCESSO.
				if(BillingFacadeObject.status == BillingFacadeObject.Estado.SUCESSO || BillingFacadeObject.purchasedList.Count > 0 )
				{	
					if( BillingFacadeObject.purchasedList.Count > 0 )
					{
						itemToBuy = GetItemIDByName(BillingFacadeObject.purchasedList[0]);
						
						if(ProcessItemBought() )
						{
							errorProblemItunes = false;
							
							if(BillingFacadeObject.purchasedList.Count > 0)
							{
								Debug.Log("bought - "+BillingFacadeObject.purchasedList[0]);
								BillingFacadeObject.purchasedList.RemoveAt(0);
							}
							
							BillingFacadeObject.status = BillingFacadeObject.Estado.IDLE;
							
							// se nao estiver com o restore do IAP 
							if( !isRestorePurchasesMode )
							{
								checkTransaction = false;
								panelManager.BringIn("CHOPPERS");	
							}
							
							if( isRestorePurchasesMode )
							{
								hadAnyPurchasesRestore = true;
							}
							return;
						}
					}
					
					// Reached when the list is empty or its head ID is unknown.
					BillingFacadeObject.status = BillingFacadeObject.Estado.IDLE;
				}
				else if(BillingFacadeObject.status == BillingFacadeObject.Estado.FALHA || BillingFacadeObject.status == BillingFacadeObject.Estado.CANCELADO)
				{
					BillingFacadeObject.status = BillingFacadeObject.Estado.IDLE;
					checkTransaction = false;
					isRestorePurchasesMode = false;
					finishedRestorePurchasesRequest = true;
					panelManager.BringIn("ERROR");
					return;
				}
				
				// A restore completes only after SetRestorePurchasesRequestFinished has been
				// called and every queued ID has been consumed. For example, three restored IDs
				// take three frames, one per frame, and the next frame with an empty list shows
				// RESTORE PURCHASE DONE.
				if( isRestorePurchasesMode && finishedRestorePurchasesRequest && BillingFacadeObject.purchasedList.Count == 0 )
				{
					Debug.Log("Restore mode finished");
					
					BillingFacadeObject.status = BillingFacadeObject.Estado.IDLE;
					checkTransaction = false;
					isRestorePurchasesMode = false;
					
					panelManager.BringIn("RESTORE PURCHASE DONE");	
				}
			}
			else if(BillingFacadeObject.status == BillingFacadeObject.Estado.PROCESSANDO)
			{
			}
		}
	}
	
	/// <summary>
	/// Puts Update into restore mode. Restored IDs arrive through purchasedList and are unlocked
	/// one per frame, as purchases are.
	/// </summary>
	public void restorePurchases()
	{
		BillingFacade.getInstance().requestRestorePurchases();
		
		BillingFacadeObject.status = BillingFacadeObject.Estado.PROCESSANDO;
		checkTransaction = true;
		isRestorePurchasesMode = true;
		
		hadAnyPurchasesRestore = false;
		// Cleared so that Update cannot finish the restore until
		// SetRestorePurchasesRequestFinished is called.
		finishedRestorePurchasesRequest = false;
		
		Debug.Log("requested restore purchases");
	}
	
	/// <summary>
	/// True once at least one restored ID has been unlocked since the last restorePurchases call.
	/// </summary>
	public static bool HadAnyPurchasesRestored()
	{
		return hadAnyPurchasesRestore;
	}
	
	public static void SetRestorePurchasesRequestFinished()
	{
		finishedRestorePurchasesRequest = true;
	}
	
	/// <summary>
	/// The first switch checks that itemToBuy is one of the seven members; the second maps it to a
	/// fixed value for AngularSelect.SetChopperToUnlock. For example, Heli03 passes 16. Any value
	/// outside 1..7, such as the 0 that an unknown ID produces, shows ERROR and returns false.
	/// </summary>
	private bool ProcessItemBought()
	{
		bool productFound = false;
		
		switch( itemToBuy )
		{
			case ItemToBuy.Heli01:
				productFound = true;
				break;
			case ItemToBuy.Heli02:
				productFound = true;
				break;
			case ItemToBuy.Heli03:
				productFound = true;
				break;
			case ItemToBuy.Heli04:
				productFound = true;
				break;	
			case ItemToBuy.Heli05:
				productFound = true;
				break;
			case ItemToBuy.Heli06:
				productFound = true;
				break;
			case ItemToBuy.Heli07:
				productFound = true;
				break;
		}
		
		if( !productFound )
		{
			panelManager.BringIn("ERROR");
		}
		else
		{
			int chooperFromEnum = 0;
			switch( ((int)itemToBuy ) )
			{
				case (int)ItemToBuy.Heli01:
					chooperFromEnum = 2;
					break;
				case (int)ItemToBuy.Heli02:
					chooperFromEnum = 4;
					break;
				case (int)ItemToBuy.Heli03:
					chooperFromEnum = 16;
					break;
				case (int)ItemToBuy.Heli04:
					chooperFromEnum = 32;
					break;	
				case (int)ItemToBuy.Heli05:
					chooperFromEnum = 64;
					break;
				case (int)ItemToBuy.Heli06:
					chooperFromEnum = 128;
					break;
				case (int)ItemToBuy.Heli07:
					chooperFromEnum = 256;
					break;
			}

			AngularSelect.SetChopperToUnlock(chooperFromEnum);
		}
		return productFound;
	}
	
	/// <summary>
	/// On Android this starts a billing purchase and returns false if buy refuses it. On other
	/// platforms no billing call is made and only the polling flag is set, so Update relies on
	/// purchasedList or status.
	/// </summary>
	public bool BuyItem(int packID)
	{
		string packName = string.Empty;
		
		packName = GetPackName( packID );
		
		print("Calling BuyCoinsPack()");
		
		if(Application.platform == RuntimePlatform.Android)
		{
			BillingFacadeObject.status = BillingFacadeObject.Estado.PROCESSANDO;
			time = 0;
			timeout = 15;
			
			if( !BillingFacade.getInstance().buy(packName) )
			{
				return false;
			}	
		}

		// Reached only after buy has accepted the request, or on non-Android platforms.
		itemToBuy = (ItemToBuy)packID;
		
		checkTransaction = true;
		
		return true;
	}
	
	/// <summary>
	/// Returns null for any packID outside 1..7, for example 0 or 8.
	/// </summary>
	public string GetPackName(int packID)
	{
		string packName = string.Empty;
		
		switch( packID )
		{
		case (int)ItemToBuy.Heli01:
			packName = HELI_01;
			break;
		case (int)ItemToBuy.Heli02:
			packName = HELI_02;
			break;
		case (int)ItemToBuy.Heli03:
			packName = HELI_03;
			break;
		case (int)ItemToBuy.Heli04:
			packName = HELI_04;
			break;	
		case (int)ItemToBuy.Heli05:
			packName = HELI_05;
			break;
		case (int)ItemToBuy.Heli06:
			packName = HELI_06;
			break;
		case (int)ItemToBuy.Heli07:
			packName = HELI_07;
			break;
		default:
			return null;
		}
		
		return packName;
	}
	
	/// <summary>
	/// A null or unlisted name matches no case and yields default(ItemToBuy), which is 0.
	/// </summary>
	public static ItemToBuy GetItemIDByName(string packName)
	{
		ItemToBuy packID;
		
		switch( packName )
		{
			case HELI_01:
				packID = ItemToBuy.Heli01;
				break;
			case HELI_02:
				packID = ItemToBuy.Heli02;
				break;
			case HELI_03:
				packID = ItemToBuy.Heli03;
				break;
			case HELI_04:
				packID = ItemToBuy.Heli04;
				break;	
			case HELI_05:
				packID = ItemToBuy.Heli05;
				break;
			case HELI_06:
				packID = ItemToBuy.Heli06;
				break;
			case HELI_07:
				packID = ItemToBuy.Heli07;
				break;
			default:
				return default(ItemToBuy);
		}
		
		return packID;
	}
}
