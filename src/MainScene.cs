/*
 * Runs the main menu. On start it plays a welcome sound, hides the exit popup, sets each audio
 * toggle sprite from the "Musicval" and "SFXval" PlayerPrefs and shows a bottom banner ad. Escape
 * opens the exit popup through its Animator, where the player can close it or quit. Play loads the
 * "Char1" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using EasyMobile;

public class MainScene : MonoBehaviour
{
	public GameObject MusicBtn, SoundBtn, ExitPopUp;
	public Image MusicBtnImg, SoundBtnImg;
	public Sprite MusicOnImg, MusicOffImg, SoundOnImg, SoundOffImg;

	public static MainScene Instance;

	public GameObject creationInnerPanel;

	private void Start()
	{
		SoundManager._instance.welcomeSound();

		// The popup is hidden at start, so it appears only after Escape is pressed in Update.
		ExitPopUp.SetActive(false);

		if (PlayerPrefs.GetInt("Musicval", 1) == 1)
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
		AdManager.ShowBannerAd(BannerAdPosition.Bottom, BannerAdSize.Banner);
	}

	public void closeImagePanel()
	{
		SoundManager._instance.NormalBtnClickSound();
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
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			ExitPopUp.SetActive(true);
			// The object is activated before Play so that its Animator can run the "ExitPopUp"
			// state.
			ExitPopUp.GetComponent<Animator>().Play("ExitPopUp");
		}
	}

	public void ExitPopUpClose()
	{
		SoundManager._instance.NormalBtnClickSound();

		// This only switches the Animator to the "ExitPopUpClose" state; the popup GameObject
		// itself is not deactivated here.
		ExitPopUp.GetComponent<Animator>().Play("ExitPopUpClose");
	}

	public void ApplicationQuiteClick()
	{
		SoundManager._instance.NormalBtnClickSound();

		Application.Quit();
	}

	public void PlayBtnClick()
	{
		SoundManager._instance.PlayBtnClick();

		// This loads "Char1" directly, without setting any of CharacterSelection's static flags.
		SceneManager.LoadScene("Char1");
		AdManager.ShowInterstitialAd();
	}

	public void MusicBtnClick()
	{
		SoundManager._instance.NormalBtnClickSound();
		// Same toggle rule as in CharacterSelection: a stored 0 becomes 1 and anything else
		// becomes 0.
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
}
