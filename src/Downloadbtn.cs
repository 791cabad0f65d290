/*
 * Rewards the player with 1000 coins, stored in PlayerPrefs under "playerzshi", for having
 * specific Android apps installed, once per button. Each of the three button handlers has its own
 * PlayerPrefs flag and checks installation through the Android package manager. When the app is
 * missing, it opens a store link after a delay. Toasts are shown through a Java runnable on the
 * Android UI thread, which reads the message and activity from instance fields. A static instance
 * is set in Awake for access from other scripts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Downloadbtn : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened instance.
    /// </summary>
    public static Downloadbtn Inst;
    string toastString;

    /// <summary>
    /// Shared between showToastOnUiThread and the runnable, which reads it later on the UI thread.
    /// </summary>
    AndroidJavaObject currentActivity;

    public bool coin_bool;
    public void Awake()
    {
        Inst = this;
    }

    // Use this for initialization
    void Start()
    {

    }
    /// <summary>
    /// Sets coin_bool before requesting the rewarded video; nothing in this class resets it.
    /// </summary>
    public void watch_ads()
    {
        coin_bool=true;
        DDOL.Inst.ads.ShowRewardBasedVideo();
    }
    // Update is called once per frame
    void Update()
    {

    }

    //for Android Side

    public void Downloadbtn1()
    {
        // GetInt returns 0 for a missing key, so a fresh install is eligible for the reward.
        int isActivebool = PlayerPrefs.GetInt("isActivebool");
        if (isActivebool == 0)
        {
            if (IsAppInstalled("com.example.partner.puzzle"))
            {
                int zshi = PlayerPrefs.GetInt("playerzshi");
                // With 250 stored coins, this writes 1250.
                PlayerPrefs.SetInt("playerzshi", zshi + 1000);
                showToastOnUiThread("Successfully Added 1000 Coin");
                // Setting the flag to 1 means later presses only show the "already use" toast.
                PlayerPrefs.SetInt("isActivebool", 1);
            }
            else
            {
                showToastOnUiThread("Download complete APP and Get 1000 Coin");
                StartCoroutine(waitAPPlink("https://play.google.com/store/apps/details?id=com.example.partner.skydive&hl=en"));
            }
        }
        else
        {
            showToastOnUiThread("You Already use This App");
        }
    }
    IEnumerator waitAPPlink(string url)
    {

        // WaitForSeconds uses scaled time, so the link never opens while Time.timeScale is 0.
        yield return new WaitForSeconds(3);
        Application.OpenURL(url);
    }

    public void Downloadbtn2()
    {
        // Each button uses a separate flag key, so the rewards are claimed independently.
        int isActivebool = PlayerPrefs.GetInt("isActivebool1");
        if (isActivebool == 0)
        {

            if (IsAppInstalled("com.example.partner.emojiboard"))
            {
                int zshi = PlayerPrefs.GetInt("playerzshi");
                PlayerPrefs.SetInt("playerzshi", zshi + 1000);
                showToastOnUiThread("Successfully Added 1000 Coin");
                PlayerPrefs.SetInt("isActivebool1", 1);
            }
            else
            {
                showToastOnUiThread("Download complete APP and Get 1000 Coin");
                StartCoroutine(waitAPPlink("https://play.google.com/store/apps/details?id=com.example.partner.emojiboard&hl=en"));
            }
        }
        else
        {
            showToastOnUiThread("You Already use This App");
        }
    }
    public void Downloadbtn3()
    {
        int isActivebool = PlayerPrefs.GetInt("isActivebool2");
        if (isActivebool == 0)
        {
            if (IsAppInstalled("com.example.partner.animalboard"))
            {
                int zshi = PlayerPrefs.GetInt("playerzshi");
                PlayerPrefs.SetInt("playerzshi", zshi + 1000);
                PlayerPrefs.SetInt("isActivebool2", 1);
            }
            else
            {
                showToastOnUiThread("Download complete APP and Get 1000 Coin");
                StartCoroutine(waitAPPlink("https://play.google.com/store/apps/details?id=com.example.partner.animalboard&hl=en"));
            }
        }
        else
        {
            showToastOnUiThread("You Already Use This App");

        }
    }

    /// <summary>
    /// An app counts as installed only if the package manager gives it a launch intent; an
    /// exception during lookup is logged and treated as not installed.
    /// </summary>
    public bool IsAppInstalled(string bundleID)
    {

        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
        Debug.Log(" ********LaunchOtherApp ");
        AndroidJavaObject launchIntent = null;
        try
        {
            launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
        }
        catch (System.Exception e)
        {
            Debug.Log("exception" + e.Message);
        }

        if (launchIntent == null)
            return false;
        else{
            return true;
        }
    }

    public void MyShowToastMethod()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            showToastOnUiThread("Hello Working Fine!");
        }
    }
    //show toast on UI Thread
    public void showToastOnUiThread(string toastString)
    {
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
        this.toastString = toastString;
        currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(showToast));
    }
    //show toast
    void showToast()
    {
        Debug.Log("Running on UI thread");
        // The application context is used so the toast does not depend on the activity's UI state.
        AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        AndroidJavaClass Toast = new AndroidJavaClass("android.widget.Toast");
        AndroidJavaObject javaString = new AndroidJavaObject("java.lang.String", toastString);
        AndroidJavaObject toast = Toast.CallStatic<AndroidJavaObject>("makeText", context, javaString, Toast.GetStatic<int>("LENGTH_SHORT"));
        toast.Call("show");
    }
}
