/*
 * Drives a level-select panel that unlocks the buttons for levels 2 to 10 each frame when their
 * PlayerPrefs key reads "open". A button handler maps a word argument to a level number and stores
 * it in a static field. It then sets LevelSelection_Script.loadedLevelName to "GamePlay", shows
 * the loading object and hides this panel, while "back" swaps to the mode-selection panel instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class myLevelSelection : MonoBehaviour
{
    /// <summary>
    /// Level 1 has no field here and no unlock check.
    /// </summary>
    public Button lev2, lev3, lev4, lev5, lev6, lev7, lev8, lev9, lev10;
    /// <summary>
    /// Lock overlays hidden when the matching level unlocks; they pair with the buttons by number.
    /// </summary>
    public Image lev2Img, lev3Img, lev4Img, lev5Img, lev6Img, lev7Img, lev8Img, lev9Img, lev10Img;
    public GameObject loading, modeSelectionPanel;
    /// <summary>
    /// Static, so the chosen level stays readable after this panel is deactivated;
    /// Button_Controller sets it to 1 through 10.
    /// </summary>
    public static int levelNumber;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Polled every frame while the panel is active, so keys written elsewhere take effect
        // without reopening it; the value must equal "open" exactly, and nothing here locks a
        // button again.
        if (PlayerPrefs.GetString("level2") == "open")
        {
            lev2.interactable = true;
            // Disables the Image component on the overlay's own GameObject, hiding the lock while
            // leaving the object active.
            lev2Img.GetComponent<Image>().enabled = false;
        }
        if (PlayerPrefs.GetString("level3") == "open")
        {
            lev3.interactable = true;
            lev3Img.GetComponent<Image>().enabled = false;
        }
        if (PlayerPrefs.GetString("level4") == "open")
        {
            lev4.interactable = true;
            lev4Img.GetComponent<Image>().enabled = false;
        }
        if (PlayerPrefs.GetString("level5") == "open")
        {
            lev5.interactable = true;
            lev5Img.GetComponent<Image>().enabled = false;
        }
        if (PlayerPrefs.GetString("level6") == "open")
        {
            lev6.interactable = true;
            lev6Img.GetComponent<Image>().enabled = false;
        }
        if (PlayerPrefs.GetString("level7") == "open")
        {
            lev7.interactable = true;
            lev7Img.GetComponent<Image>().enabled = false;
        }
        if (PlayerPrefs.GetString("level8") == "open")
        {
            lev8.interactable = true;
            lev8Img.GetComponent<Image>().enabled = false;
        }
        if (PlayerPrefs.GetString("level9") == "open")
        {
            lev9.interactable = true;
            lev9Img.GetComponent<Image>().enabled = false;
        }
        if (PlayerPrefs.GetString("level10") == "open")
        {
            lev10.interactable = true;
            lev10Img.GetComponent<Image>().enabled = false;
        }
    }

    /// <summary>
    /// Takes the word set on the UI button; for example "seven" sets levelNumber to 7 before the
    /// shared loading steps.
    /// </summary>
    public void Button_Controller(string buttonCheck)
    {

        switch(buttonCheck)
        {
            case "back":
                // Deactivating this object also stops Update polling until the panel is shown
                // again.
                this.gameObject.SetActive(false);
                modeSelectionPanel.SetActive(true);
                break;
            case "one":
                levelNumber = 1;
                // Every level case targets the same scene name; only levelNumber tells the levels
                // apart.
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loading.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "two":
                levelNumber = 2;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loading.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "three":
                levelNumber = 3;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loading.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "four":
                levelNumber = 4;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loading.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "five":
                levelNumber = 5;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loading.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "six":
                levelNumber = 6;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loading.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "seven":
                levelNumber = 7;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loading.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "eight":
                levelNumber = 8;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loading.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "nine":
                levelNumber = 9;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loading.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            case "ten":
                levelNumber = 10;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loading.SetActive(true);
                this.gameObject.SetActive(false);
                break;
            // Any unmatched string, null included, falls back to level 1 rather than failing.
            default:
                levelNumber = 1;
                LevelSelection_Script.loadedLevelName = "GamePlay";
                loading.SetActive(true);
                this.gameObject.SetActive(false);
                break;
        }
    }
}
