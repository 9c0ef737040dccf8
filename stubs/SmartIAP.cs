// Stand-in for the in-app purchase plug-in: no store is reached and it answers unpaid; nothing is bought or restored.
using UnityEngine;

public class SmartIAP {
	static SmartIAP instance = new SmartIAP ();

	public static SmartIAP Instance () { return instance; }

	public void Purchase (string productId) { Debug.Log ("SmartIAP.Purchase " + productId + ": not paid"); }

	public void RestoreCompletedTransactions () { Debug.Log ("SmartIAP.RestoreCompletedTransactions: nothing to restore"); }
}
