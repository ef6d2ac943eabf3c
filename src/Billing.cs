/*
 * Sells the gem packs through the Play store. init registers the five products and listens for
 * purchase results; a paid result hands over to the shop panel, which adds the pack's gems, and
 * any other result tells the player that the purchase failed.
 */
using UnityEngine;

public class Billing : Singleton<Billing> {

	static string[] products = new string[5]{"gem_80", "gem_500", "gem_1200", "gem_3200", "gem_15000"};

	public void init () {
		for (int i=0;i<products.Length;i++) {
			AndroidInAppPurchaseManager.instance.addProduct (products[i]);
		}
		AndroidInAppPurchaseManager.ActionProductPurchased -= OnProductPurchased;
		AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
		AndroidInAppPurchaseManager.instance.loadStore ();
	}

	public void Purchase (string id) {
		AndroidInAppPurchaseManager.instance.purchase (id);
	}

	void OnProductPurchased (StorePurchase result) {
		if (result.isSuccess) {
			Vars.manager.shopPanel.GetComponent<Panel_Shop> ().buyGemComplete ();
		} else {
			AndroidToast.ShowToastNotification ("Purchase failed: " + result.message);
		}
	}
}
