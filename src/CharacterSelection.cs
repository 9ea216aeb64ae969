/*
 * Runs the character-selection screen. Three buttons swap between light and dark sprites so one
 * character is marked, and Next loads the scene for that mark. The marks are static flags, so
 * Start clears them on each visit. The screen also toggles music and effects preferences in
 * PlayerPrefs, switches between the creation canvas and the selection canvas, and returns to
 * "MainScene" on Escape.
 */
using EasyMobile;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CharacterSelection : MonoBehaviour
{
	//variables//
	public static bool IsCharacter1Select;

	/// <summary>
	/// Char1Click, Char2Click and Char3Click keep at most one of these flags true; being static,
	/// the flags keep their values across SceneManager.LoadScene and can be read from other scenes.
	/// </summary>
	public static bool IsCharacter2Select;

	public static bool IsCharacter3Select;

    /// <summary>
    /// The Image sprite on each of these buttons is switched between the matching Light and Dark
    /// sprite to show which character is chosen.
    /// </summary>
    public GameObject Char1Btn;

    public GameObject Char2Btn;

    public GameObject Char3Btn;

    //Sprites//
    public Sprite LightSprite1, LightSprite2, LightSprite3, DarkSprite1, DarkSprite2, DarkSprite3;

    /// <summary>
    /// closeImagePanel hides the direct children of creationInnerPanel, not the panel itself.
    /// </summary>
    public GameObject MyCreationCanvas, GirlSelectionCanvas,creationInnerPanel;
	public Image MusicBtnImg, SoundBtnImg;
	public Sprite MusicOnImg, MusicOffImg, SoundOnImg, SoundOffImg;

	private void Start()
	{
        // A missing key reads as 1, so music and effects show as on until the player first turns
        // them off.
        if(PlayerPrefs.GetInt("Musicval", 1) == 1)
        {
			MusicBtnImg.sprite = MusicOnImg;//on
		}
        else
        {
			MusicBtnImg.sprite = MusicOffImg;//off
		}

		if (PlayerPrefs.GetInt("SFXval", 1) == 1)
		{
			SoundBtnImg.sprite = SoundOnImg;//on
		}
		else
		{
			SoundBtnImg.sprite = SoundOffImg;//off
		}

		// Flags left over from an earlier visit are cleared here, so NextBtnClick does nothing
		// until a character is clicked again.
		IsCharacter1Select = false;
        IsCharacter2Select = false;
        IsCharacter3Select = false;
        MyCreationCanvas.SetActive(false);
        GirlSelectionCanvas.SetActive(true);
    }

	public void MusicBtnClick()
	{
		SoundManager._instance.NormalBtnClickSound();
		// A stored 0 flips to 1; any other value, including the default 1, flips to 0, and the
		// button sprite follows the new value.
		if (PlayerPrefs.GetInt("Musicval", 1) == 0)
		{
			PlayerPrefs.SetInt("Musicval", 1);
			MusicBtnImg.sprite = MusicOnImg;
		}
		else
		{
			PlayerPrefs.SetInt("Musicval", 0);
			MusicBtnImg.sprite = MusicOffImg;
		}
	}
	public void SoundBtnClick()
	{
		SoundManager._instance.NormalBtnClickSound();
		if (PlayerPrefs.GetInt("SFXval", 1) == 0)
		{
			PlayerPrefs.SetInt("SFXval", 1);
			SoundBtnImg.sprite = SoundOnImg;
		}
		else
		{
			PlayerPrefs.SetInt("SFXval", 0);
			SoundBtnImg.sprite = SoundOffImg;
		}
	}
	public void closeImagePanel()
	{
		SoundManager._instance.NormalBtnClickSound();
		// Each direct child of the inner panel is deactivated, while the panel stays active.
		for (int i = 0; i < creationInnerPanel.transform.childCount; i++)
		{
			GameObject child = creationInnerPanel.transform.GetChild(i).gameObject;
			if (child != null)
			{
				child.SetActive(false);
			}
		}
		AdManager.ShowInterstitialAd();

	}

	private void Update()
	{
		// Escape, which is also the Android back button in Unity, returns to the main menu scene.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			SceneManager.LoadScene("MainScene");
		}
	}

	public void MyCreationCanvasOn()
	{
		SoundManager._instance.NormalBtnClickSound();
		MyCreationCanvas.SetActive(true);
		GirlSelectionCanvas.SetActive(false);
		AdManager.ShowInterstitialAd();
	}

	public void MyCreationCanvasOff()
	{
		SoundManager._instance.NormalBtnClickSound();
		MyCreationCanvas.SetActive(false);
		GirlSelectionCanvas.SetActive(true);
		AdManager.ShowInterstitialAd();
	}

    public void Char1Click()
    {
		//Onclick sound	
		SoundManager._instance.NotCoinBtnClick();

		// Only the clicked button gets its light sprite; the other two get their dark ones.
		Char1Btn.GetComponent<Image>().sprite = LightSprite1;
        Char2Btn.GetComponent<Image>().sprite = DarkSprite2;
        Char3Btn.GetComponent<Image>().sprite = DarkSprite3;
        IsCharacter1Select = true;
        IsCharacter2Select = false;
        IsCharacter3Select = false;
    }
    public void Char2Click()
    {
		//Onclick sound
		SoundManager._instance.NotCoinBtnClick();

		Char1Btn.GetComponent<Image>().sprite = DarkSprite1;
        Char2Btn.GetComponent<Image>().sprite = LightSprite2;
        Char3Btn.GetComponent<Image>().sprite = DarkSprite3;
        IsCharacter1Select = false;
        IsCharacter2Select = true;
        IsCharacter3Select = false;
    }
    public void Char3Click()
    {
		//Onclick sound
		SoundManager._instance.NotCoinBtnClick();

		Char1Btn.GetComponent<Image>().sprite = DarkSprite1;
        Char2Btn.GetComponent<Image>().sprite = DarkSprite2;
        Char3Btn.GetComponent<Image>().sprite = LightSprite3;
        IsCharacter1Select = false;
        IsCharacter2Select = false;
        IsCharacter3Select = true;
    }

    public void NextBtnClick()
    {
		SoundManager._instance.PlayBtnClick();

		// The flags are checked in the order 1, 2, 3. If none is set, which is the case when no
		// button has been clicked since Start, no scene is loaded and no ad call is made.
		if (IsCharacter1Select)
        {
            SceneManager.LoadScene("Char1");
			AdManager.ShowInterstitialAd();
			AdManager.HideBannerAd();
		}
        else if (IsCharacter2Select)
        {
            SceneManager.LoadScene("Char2");
			AdManager.ShowInterstitialAd();
			AdManager.HideBannerAd();
		}

        else if (IsCharacter3Select)
        {
			SceneManager.LoadScene("Char3");
			AdManager.ShowInterstitialAd();
			AdManager.HideBannerAd();
		}
    }
}
