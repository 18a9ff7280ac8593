// Stand-in for the store's in-app billing service: there is no store here, so every purchase answers
// unpaid. Only a test's own call sets answerpaid to make it answer paid.
using System;
using UnityEngine;

public static class InAppBilling {
	public static bool answerpaid;

	public static void Purchase (string product, Action<bool> paid) {
		Debug.Log ("InAppBilling: " + product + (answerpaid ? " paid" : " unpaid"));
		paid (answerpaid);
	}
}
