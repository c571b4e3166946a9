using UnityEngine;
using UnityEngine.UI;

public class clickButton : MonoBehaviour
{
    public AdManager ad;
    public GameObject panelQuit;
    public GameObject panelQuitOK;
    private static clickButton kept;

    void Start()
    {
        // Kept across scene loads, so the interstitial requested below stays with it, until the
        // scene's next copy takes its place.
        if (kept != null) Destroy(kept.gameObject);
        kept = this;
        DontDestroyOnLoad(gameObject);
        ad.RequestInterstitial();

    }

    void Update()
    {

    }
    //membuat function Btn Exit from play dan ad when click Exit
    public void ExitApp()
    {
        // Shows the interstitial requested in Start; the confirm panel opens either way.
        ad.ShowInterstitial();
        panelQuitOK.SetActive(true);

    }

    //membuat function panel ketika di click btn Btn Quit
    public void ClickBtnExit()
    {
        panelQuit.SetActive(true);
    }
    //membuat function btn cancel
    public void CancleQuit()
    {
        panelQuit.SetActive(false);
    }
    //membuat function btn yes yang di munculkan dari btn Quit game if yes 
    public void okButton()
    {
        // Application.Quit does nothing in the editor; it only closes a built player.
        Application.Quit();
    }


}
