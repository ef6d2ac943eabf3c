/*
 * Widens the texture by Vars.screenWid, then after three seconds shows an ad and loads the Main
 * scene.
 */
using UnityEngine;

public class Intro2 : MonoBehaviour {

    public UITexture sizeSprite;
	// Use this for initialization
	void Start () 
    {        
        sizeSprite.width = (int)((float)sizeSprite.width * Vars.screenWid);
        Invoke("returnHero",3);
    }

    void returnHero()
    {
        Vars.gpgmanager.showAd();
        Application.LoadLevel("Main");
    }
	
}
