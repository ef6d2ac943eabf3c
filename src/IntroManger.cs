/*
 * Sets up the intro scene. Awake creates the sound, GPGManager and LoadVars objects only when no
 * soundSource object exists yet, and initializes Unity Ads where supported. Start plays the title
 * animation, initializes billing and widens the listed objects. swordSnd plays a sound and then
 * moves to the Title scene.
 */
using UnityEngine;
using LitJson;
using UnityEngine.Advertisements;

public class IntroManger : MonoBehaviour 
{
    public GameObject title;
    public GameObject[] sizeObj;
    
    void Awake()
    {
        if (GameObject.Find("soundSource") == null)
        {
            GameObject sound = Instantiate(Resources.Load("soundSource", typeof(GameObject))) as GameObject;
            // Renaming drops the (Clone) suffix Unity adds to instances, so the Find check above
            // matches this object when the scene loads again.
            sound.name = "soundSource";
            GameObject gpg = new GameObject();
            gpg.AddComponent<GPGManager>();

            GameObject loadVars = Instantiate(Resources.Load("LoadVars", typeof(GameObject))) as GameObject;
            loadVars.name = "LoadVars";
        }

        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_ADS_GAME_ID", false);
        }
        else
        {
            Debug.Log("Platform not supported");
        }
    }

    void Start()
    {
        title.animation.Play("IntroAnim");
        Billing.Instance.init();
       
        for (int i = 0; i < sizeObj.Length; i++)
        {
            // Only the x scale is multiplied by Vars.screenWid; y and z keep their values.
            sizeObj[i].transform.localScale = new Vector3(sizeObj[i].transform.localScale.x * Vars.screenWid, sizeObj[i].transform.localScale.y, sizeObj[i].transform.localScale.z);
        }
    }

    public void swordSnd()
    {
        AudioManager.Instance.Play(Vars.sound.getSnd("intro"), 0.5f);
        Invoke("goTitle", 0.5f);
    }

    void goTitle()
    {
        Application.LoadLevel("Title");
    }

    void Update()
    {
        
    }
}
