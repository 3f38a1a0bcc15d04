/*
 * Shows a cross-promotion banner once and an icon that disappears after enough clicks, both
 * leading to the store URL. Start reads PlayerPrefs keys to decide visibility, and each click
 * handler logs a Firebase event before opening URL or hiding the banner. Icon clicks only update
 * the stored count, which takes effect at the next Start.
 */
using UnityEngine;
using Firebase.Analytics;

public class Crosspromo : MonoBehaviour {
    public GameObject banner;
    public GameObject icon;

    public string URL;
    // Start is called before the first frame update
    void Start () {
        PlayerPrefs.DeleteKey ("crosspromo_banner_0");

        // The banner shows only while this key is missing, and setting it right after keeps it
        // hidden on later starts.
        if (!PlayerPrefs.HasKey ("crosspromo_banner_1")) {
            ShowBanner ();
            PlayerPrefs.SetInt ("crosspromo_banner_1", 1);
        }

        // The icon hides only from a later Start, once the saved count exceeds 5.
        if (PlayerPrefs.HasKey ("crosspromo_icon_1") && PlayerPrefs.GetInt ("crosspromo_icon_1") > 5) {
            icon.SetActive (false);
        }

        PlayerPrefs.Save ();
    }

    void ShowBanner () {
        banner.SetActive (true);
    }

    void HideBanner () {
        banner.SetActive (false);
    }

    public void OpenMarket () {

        Application.OpenURL (URL);
    }

    public void LogEvent (string name) {
        FirebaseAnalytics.LogEvent (name);
    }

    public void OnIconClick () {
        LogEvent ("crosspromo_icon_click");
        OpenMarket ();

        if (PlayerPrefs.HasKey ("crosspromo_icon_1")) {
            PlayerPrefs.SetInt ("crosspromo_icon_1", PlayerPrefs.GetInt ("crosspromo_icon_1") + 1);
        } else {
            // The first click stores 1, so the count passes the check in Start on the sixth click.
            PlayerPrefs.SetInt ("crosspromo_icon_1", 1);
        }
    }

    public void OnBannerClick () {
        LogEvent ("crosspromo_banner_click");
        OpenMarket ();
        HideBanner ();
    }

    public void OnBannerClose () {
        LogEvent ("crosspromo_banner_close");
        HideBanner ();
    }
}
