/*
 * Keeps music playback matched to the stored Musicval flag and plays effects one at a time on a
 * shared source when SFXval allows. The toggles flip a flag, and RefreshSound then applies it at
 * once and updates the home screen's button sprites.
 */
using UnityEngine;

/// <summary>
/// Plays the game's music and effects. The screens only store "Musicval" and "SFXval" (a missing
/// key reads 1), so the music follows the stored flag every frame.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager _instance;
    public AudioSource musicSource, sfxSource;
    public AudioClip welcomeClip, loadingClip, normalBtnClip, notCoinBtnClip, playBtnClip, audienceClip, mainPanelBtnClip, sidePanelBtnClip;
    public Sprite musicOnSprite, musicOffSprite, sfxOnSprite, sfxOffSprite;

    void Awake()
    {
        _instance = this;
    }

    void Update()
    {
        // A missing key counts as on. Play is called only while stopped, so the music is not
        // restarted every frame.
        if (PlayerPrefs.GetInt("Musicval", 1) == 1)
        {
            if (!musicSource.isPlaying)
            {
                musicSource.Play();
            }
        }
        else
        {
            musicSource.Stop();
        }
    }

    public void welcomeSound()
    {
        PlayEffect(welcomeClip);
    }
    public void LoadingClick()
    {
        PlayEffect(loadingClip);
    }
    public void NormalBtnClickSound()
    {
        PlayEffect(normalBtnClip);
    }
    public void NotCoinBtnClick()
    {
        PlayEffect(notCoinBtnClip);
    }
    public void PlayBtnClick()
    {
        PlayEffect(playBtnClip);
    }
    public void AudienceSound()
    {
        PlayEffect(audienceClip);
    }
    public void MainPanelBtnClick()
    {
        PlayEffect(mainPanelBtnClip);
    }
    public void SidePanelBtnClick()
    {
        PlayEffect(sidePanelBtnClip);
    }

    void PlayEffect(AudioClip clip)
    {
        if (PlayerPrefs.GetInt("SFXval", 1) == 1)
        {
            // One source serves every effect, so a new effect replaces and restarts whichever one
            // is playing.
            sfxSource.clip = clip;
            sfxSource.Play();
        }
    }

    /// <summary>
    /// Applies both settings now and shows them on the home screen's buttons.
    /// </summary>
    public void RefreshSound()
    {
        // Calling Update directly applies the music flag now instead of on the next frame.
        Update();
        if (PlayerPrefs.GetInt("SFXval", 1) == 0)
        {
            sfxSource.Stop();
        }
        HomeManager._instance.musicbuttonimage.sprite = PlayerPrefs.GetInt("Musicval", 1) == 1 ? musicOnSprite : musicOffSprite;
        HomeManager._instance.sfxbuttonimage.sprite = PlayerPrefs.GetInt("SFXval", 1) == 1 ? sfxOnSprite : sfxOffSprite;
    }

    public void musicToggler()
    {
        // One minus the stored value turns 1 into 0 and 0 into 1. A missing key reads as 1, so the
        // first toggle turns the music off.
        PlayerPrefs.SetInt("Musicval", 1 - PlayerPrefs.GetInt("Musicval", 1));
        RefreshSound();
    }
    public void sfxToggler()
    {
        PlayerPrefs.SetInt("SFXval", 1 - PlayerPrefs.GetInt("SFXval", 1));
        RefreshSound();
    }
}
