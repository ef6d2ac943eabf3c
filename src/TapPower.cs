/*
 * Shows a draining tap-power bar: Update counts tapDelay down first, then drains tapPower by
 * elapsed time, and displays tapPower/10 as a percent bonus. The bar widens by 30 pixels and its
 * maximum rises by 1 for each addTapPower level.
 */
using UnityEngine;

public class TapPower : MonoBehaviour {

	public float fullPower = 10;
	public float tapPower;
	public float tapDelay;
	public float addPower;
	public UISprite tapPowerBar;
	public UISprite tapPowerBarBg;
	public UILabel tapPowerTxt;

	// Use this for initialization
	void Start () {
		tapPowerBar.width = 330 + 30 * Vars.addTapPower;
		tapPowerBarBg.width = 348 + 30 * Vars.addTapPower;
		fullPower = 10 + Vars.addTapPower;
	}

	public void addTap () {
		Vars.addTapPower ++;

		PlayerPrefs.SetInt ("addTapPower", Vars.addTapPower);
		
		fullPower++;
		tapPowerBar.width = 330 + 30 * Vars.addTapPower;
		tapPowerBarBg.width = 348 + 30 * Vars.addTapPower;
	}
	
	// Update is called once per frame
	void Update () {
		if (tapDelay > 0) {
			tapDelay -= Time.deltaTime;
		} else {
			if (tapPower > 0) {
				tapPower -= Time.deltaTime;
			}
		}
		// For example, tapPower 5 shows "+50%" whatever fullPower is.
		addPower = tapPower / 10;
		tapPowerBar.fillAmount = tapPower / fullPower;
		tapPowerTxt.text = "+" + ((int)(addPower * 100)) + "%";
	}
}
