/*
 * Drives a rider selection screen. The player steps a static index through BIKEMeshObjs with Next
 * and Previous, and each step rewrites the name, speed label and price text. Each step also
 * chooses between the Play and Buy buttons from a PlayerPrefs purchase flag kept per index. UI
 * buttons route through BtnController by string. Update re-applies mesh visibility for indexes 0
 * to 3 and the button state every frame from BIKEIndex, so the step methods only need to show the
 * new mesh. Buying only checks TotalCoins against the price before opening a popup, and Play opens
 * level selection after a one-second delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSelection_Script : MonoBehaviour
{
    public GameObject buyButton;
    public GameObject playButton;
    public GameObject dogSelection;
    public GameObject buyPopUpSuccess;
    public GameObject buyPopUpFailed;
    public GameObject levelSelection;
    /// <summary>
    /// Static, so the chosen index is shared by every instance and survives this panel being
    /// disabled and re-enabled. Index 0 is shown as free and is never checked against a purchase
    /// flag.
    /// </summary>
    public static int BIKEIndex = 0;
    public GameObject MyCamera = null;
    public string animation_name;
    /// <summary>
    /// Update indexes entries 0 to 3 directly, so the array needs at least four entries; the
    /// Next/Previous wrap uses its Length.
    /// </summary>
    public GameObject[] BIKEMeshObjs;

    public GameObject selectionbikes;
    public GameObject Menu;
    public Text BIKEPriceDisplayText;
    public Text headingText;
    public Text totalScore;
    public Text infoText;
    public GameObject PlayerSelection;
    public GameObject BikeSelection;

    void Awake()
    {
        // The Play case in BtnController uses Invoke, which runs on scaled time, so a time scale
        // left at 0 would keep PlayButton from ever being called.
        Time.timeScale = 1;
    }
    void OnPlayBtn()
    {
        playButton.SetActive(true);
    }


    void OnEnable(){

        selectionbikes.SetActive(true);
        // Five PlayerPrefs keys are reset to 0 every time this panel is enabled.
        PlayerPrefs.SetInt("GO1", 0);
        PlayerPrefs.SetInt("GO2", 0);
        PlayerPrefs.SetInt("GO3", 0);
        PlayerPrefs.SetInt("GO4", 0);
        PlayerPrefs.SetInt("GO5", 0);

      // Overwrites any inspector value, so the popups in purchaseBIKEs and the buyBack case hide
      // and reshow this panel itself.
      dogSelection = gameObject;

      // Index 0 skips the purchase check and leaves the buttons as they were; showBIKEINFO sets
      // them for rider 0.
      if(BIKEIndex==0){
        return;
      }

      // The flag key is built from the index, e.g. BIKEIndex 2 reads isBIKE2Purchased; a missing
      // key counts as not bought.
      if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased", 0) == 1)
      {

          playButton.SetActive(true);
          buyButton.SetActive(false);
      }
      else
      {
          buyButton.SetActive(true);
          playButton.SetActive(false);
      }
    }
    
    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame so the shown balance follows any change to TotalCoins; a missing
        // key shows 0.
        totalScore.text=PlayerPrefs.GetInt("TotalCoins")+"";
        // Only the chosen mesh stays active. showNextBIKE and showPreviousBIKE switch the new mesh
        // on without hiding the old one, and rely on this to hide the rest on the next frame.
        switch (BIKEIndex)
        {
            case 0:
                
                   BIKEMeshObjs[0].SetActive(true);
                   BIKEMeshObjs[1].SetActive(false);
                   BIKEMeshObjs[2].SetActive(false);
                   BIKEMeshObjs[3].SetActive(false);
                
                break;
            case 1:
             
                      BIKEMeshObjs[1].SetActive(true);
                      BIKEMeshObjs[2].SetActive(false);
                      BIKEMeshObjs[3].SetActive(false);
                      BIKEMeshObjs[0].SetActive(false);
                
                break;
            case 2:
             
                       BIKEMeshObjs[2].SetActive(true);
                       BIKEMeshObjs[3].SetActive(false);
                       BIKEMeshObjs[1].SetActive(false);
                       BIKEMeshObjs[0].SetActive(false);
                
                break;
            case 3:
             
                       BIKEMeshObjs[3].SetActive(true);
                       BIKEMeshObjs[2].SetActive(false);
                       BIKEMeshObjs[1].SetActive(false);
                       BIKEMeshObjs[0].SetActive(false);
                
                break;
            
          
        }

        // Repeats OnEnable's check every frame, so the buttons flip to Play as soon as the
        // purchase flag for this index becomes 1.
        if (BIKEIndex > 0)
        {
            if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased", 0) == 1)
            {

                playButton.SetActive(true);
                buyButton.SetActive(false);
            }
            else
            {
                buyButton.SetActive(true);
                playButton.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Entry point for UI buttons, each passing a fixed name; an unknown name does nothing.
    /// ChangeShirtPre and Previous both step backward, while ChangeShirt steps forward the same way
    /// Next does.
    /// </summary>
    public void BtnController(string btnName)
    {

        switch (btnName)
        {
            case "ChangeShirt":
                ChangeShirtFun();
                break;
            case "ChangeShirtPre":
                showPreviousBIKE();
                break;
            case "Next":
                showNextBIKE();
               
                break;
            case "Previous":
                showPreviousBIKE();
                
                break;
            // Switches from the rider panel to the bike panel and hides the 3D preview.
            case "PlayToBike":
                selectionbikes.SetActive(false);
                BikeSelection.SetActive(true);
                PlayerSelection.SetActive(false);
                break;
            case "Play":
				// PlayButton is called by name one second later, so renaming that method breaks
				// this without a compile error.
				Invoke("PlayButton",1);
                break;
            case "Buy":
                // Hides the preview while the success or failure popup opened by purchaseBIKEs is
                // shown.
                purchaseBIKEs();
                selectionbikes.SetActive(false);
                break;
            case "buyBack":
                // Undoes the failure popup: closes it and brings back this panel and the preview.
                buyPopUpFailed.SetActive(false);
                dogSelection.SetActive(true);
                selectionbikes.SetActive(true);
                break;
            case "Back":
                gameObject.SetActive(false);
                selectionbikes.SetActive(false);
                Menu.SetActive(true);
                break;

        }                
    
    }

	void PlayButton(){
		levelSelection.SetActive (true);
		selectionbikes.SetActive (false);
		gameObject.SetActive(false);
	}
    void showNextBIKE()
    {
     
        // Wraps past the last mesh, e.g. with four meshes index 3 goes to 0.
        BIKEIndex++;
        if (BIKEIndex > BIKEMeshObjs.Length - 1)
        {
            BIKEIndex = 0;
        }
       
        BIKEMeshObjs[BIKEIndex].SetActive(true);
        showBIKEINFO();
    }


    void ChangeShirtFun()
    {
        BIKEIndex++;
        if (BIKEIndex > BIKEMeshObjs.Length - 1)
        {
            BIKEIndex = 0;
        }
        BIKEMeshObjs[BIKEIndex].SetActive(true);
        showBIKEINFO();
    }

    void showPreviousBIKE()
    {
        // Wraps below zero to the last entry, e.g. with four meshes 0 goes to 3.
        BIKEIndex--;
        if (BIKEIndex < 0)
        {
            BIKEIndex = BIKEMeshObjs.Length-1;
        }
        BIKEMeshObjs[BIKEIndex].SetActive(true);
        showBIKEINFO();
    }

    /// <summary>
    /// The prices written here (1000, 3000, 5000) must match the thresholds in purchaseBIKEs, which
    /// are kept separately. Index 0 always gets Play; the other indexes choose Play or Buy from
    /// their purchase flag.
    /// </summary>
    void showBIKEINFO()
    {
        switch (BIKEIndex)
        {
            case 0:
                this.animation_name = "dog1";
                this.infoText.text = "Slow";
                this.headingText.text = "Rider 1";
                this.BIKEPriceDisplayText.text = "Price  :   Free ";
                playButton.SetActive(true);
                buyButton.SetActive(false);
                break;
            case 1:
                this.animation_name = "dog2";
                this.infoText.text = "Moderate";
                this.headingText.text = "Rider 2";
                this.BIKEPriceDisplayText.text = "Price:1000$ ";

                if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased", 0) == 1)
                {

                    playButton.SetActive(true);
                    buyButton.SetActive(false);
                }
                else
                {
                    buyButton.SetActive(true);
                    playButton.SetActive(false);
                }
                break;
            case 2:
                this.animation_name = "dog3";
                 this.infoText.text = "Fast";
                 this.headingText.text="Rider 3";
                 this.BIKEPriceDisplayText.text = "Price:3000$ ";
                 if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased", 0) == 1)
                 {

                     playButton.SetActive(true);
                     buyButton.SetActive(false);
                 }
                 else
                 {
                     buyButton.SetActive(true);
                     playButton.SetActive(false);
                 }
                break;
            case 3:
                this.animation_name = "dog4";
                 this.infoText.text = "Faster";
                 this.headingText.text="Rider 4";
                 this.BIKEPriceDisplayText.text = "Price:5000$ ";
                 if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased", 0) == 1)
                 {
  
                     playButton.SetActive(true);
                     buyButton.SetActive(false);
                 }
                 else
                 {
                     buyButton.SetActive(true);
                     playButton.SetActive(false);
                 }
                break;
            
        }
    }

    /// <summary>
    /// Only checks the balance: no coins are taken and no purchase flag is written here. On success
    /// the price is stored in the static buyPopUP.BIKECost before the success popup opens, and in
    /// either case this panel is hidden. For example, 2500 coins at index 2 is below 3000, so the
    /// failure popup opens.
    /// </summary>
    void purchaseBIKEs()
    {
        switch (BIKEIndex)
        {
            case 1:
                if (PlayerPrefs.GetInt("TotalCoins") >= 1000)
                {
                    buyPopUP.BIKECost = 1000;
                    buyPopUpSuccess.SetActive(true);
                    dogSelection.SetActive(false);
                }
                else
                {
                    buyPopUpFailed.SetActive(true);
                    dogSelection.SetActive(false);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("TotalCoins") >= 3000)
                {
                    buyPopUP.BIKECost = 3000;
                    buyPopUpSuccess.SetActive(true);
                    dogSelection.SetActive(false);
                }
                else
                {
                    buyPopUpFailed.SetActive(true);
                    dogSelection.SetActive(false);
                }
                break;
            
            case 3:
                if (PlayerPrefs.GetInt("TotalCoins") >= 5000)
                {
                    buyPopUP.BIKECost = 5000;
                    buyPopUpSuccess.SetActive(true);
                    dogSelection.SetActive(false);
                }
                else
                {
                    buyPopUpFailed.SetActive(true);
                    dogSelection.SetActive(false);
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("TotalCoins") >= 10000)
                {
                    buyPopUP.BIKECost = 10000;
                    buyPopUpSuccess.SetActive(true);
                    dogSelection.SetActive(false);
                }
                else
                {
                    buyPopUpFailed.SetActive(true);
                    dogSelection.SetActive(false);
                }
                break;
        }
    }
}
