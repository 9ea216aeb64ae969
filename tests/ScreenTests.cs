using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The title screen, the character picker, the home screen, level loading and the gallery.
/// </summary>
public class ScreenTests : GameTest
{
    // A 3 × 2 PNG picture.
    const string Picture = "iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAIAAAASFvFNAAAAEUlEQVR4nGP4z8AAQTD6PwMAPtUF+6guL00AAAAASUVORK5CYII=";

    /// <summary>
    /// With SFXval saved as 0, the sound button starts off while the unsaved music starts on. Each
    /// toggle flips both the saved value and the image, ending with Musicval 0 and SFXval 1.
    /// </summary>
    [Fact]
    public void TitleScreen()
    {
        PlayerPrefs.SetInt("SFXval", 0);
        Load("MainScene");
        Assert.False(Active("ExitPopUp"));
        Assert.Equal("MusicOnImg", Sprite("MusicBtnImg"));
        Assert.Equal("SoundOffImg", Sprite("SoundBtnImg"));
        Assert.Contains("Ad: banner Bottom Banner", Log);

        Run("key Escape");
        Assert.True(Active("ExitPopUp"));
        Assert.Equal("ExitPopUp", State("ExitPopUp"));
        Run("MainScene ExitPopUpClose", "MainScene MusicBtnClick", "MainScene SoundBtnClick", "MainScene closeImagePanel");
        Assert.Equal("ExitPopUpClose", State("ExitPopUp"));
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("Musicval"), PlayerPrefs.GetInt("SFXval")));
        Assert.Equal(("MusicOffImg", "SoundOnImg"), (Sprite("MusicBtnImg"), Sprite("SoundBtnImg")));
        Assert.Equal("", Shown("creationInnerPanel/", 3));

        // Quitting only sets the stub's quitRequested flag, so the test can go on to Play, which
        // opens Char1 and logs an interstitial ad.
        Run("MainScene ApplicationQuiteClick");
        Assert.True(Application.quitRequested);
        Run("MainScene PlayBtnClick");
        Assert.Equal("Char1", Scene);
        Assert.Contains("Ad: interstitial", Log);
    }

    /// <summary>
    /// Next before a character is chosen stays on the picker and shows no ad. After Char2 is chosen
    /// its button turns light and the others dark, and Next opens Char2 and hides the banner.
    /// </summary>
    [Fact]
    public void CharacterPicker()
    {
        Load("CharacterSelection", "CharacterSelection NextBtnClick");
        Assert.Equal("CharacterSelection", Scene);
        Assert.DoesNotContain("Ad:", Log);

        Run("CharacterSelection Char2Click");
        Assert.Equal(("DarkSprite1", "LightSprite2", "DarkSprite3"), (Sprite("Char1Btn"), Sprite("Char2Btn"), Sprite("Char3Btn")));
        Run("CharacterSelection MyCreationCanvasOn");
        Assert.True(Active("MyCreationCanvas") && !Active("GirlSelectionCanvas"));
        Run("CharacterSelection MyCreationCanvasOff", "CharacterSelection MusicBtnClick", "CharacterSelection SoundBtnClick", "CharacterSelection closeImagePanel");
        Assert.True(!Active("MyCreationCanvas") && Active("GirlSelectionCanvas"));
        // PlayerPrefs were cleared, so music and sound both start on, and one click turns each
        // off.
        Assert.Equal(("MusicOffImg", "SoundOffImg"), (Sprite("MusicBtnImg"), Sprite("SoundBtnImg")));
        Assert.Equal("", Shown("creationInnerPanel/", 4));

        Run("CharacterSelection NextBtnClick");
        Assert.Equal("Char2", Scene);
        Assert.Contains("Ad: hide banner", Log);

        Load("CharacterSelection", "key Escape");
        Assert.Equal("MainScene", Scene);
    }

    [Fact]
    public void HomeScreen()
    {
        Load("Home", "select Girl3", "HomeManager selectGirl");
        // Girl3 lights selectImageSprite2, the third of four counted from 0, and is saved under
        // "girl".
        Assert.Equal("selectImageSprite2", Shown("selectImageSprite", 4));
        Assert.True(Active("btnNext"));
        Assert.Equal("Girl3", PlayerPrefs.GetString("girl"));

        Run("HomeManager MusicOnOff", "HomeManager SoundOnOff", "HomeManager adsShow");
        Assert.Equal(("musicOffSprite", "sfxOffSprite"), (Sprite("musicbuttonimage"), Sprite("sfxbuttonimage")));
        Assert.False(Get<AudioSource>("musicSource").isPlaying);
        Assert.Contains("Ad: interstitial", Log);

        Run("HomeManager creationCanvasOn", "HomeManager creationInnerpanelOn");
        Assert.True(Active("creationCanvas") && Active("creationInnerPanel") && !Active("girlSelectionCanvas"));
        Run("HomeManager creationInnerpanelOff", "HomeManager creationCanvasOff");
        Assert.Equal("", Shown("creationInnerPanel/", 4));
        Assert.True(!Active("creationCanvas") && Active("girlSelectionCanvas"));

        // With creationON set, the creation loader is part-filled after 0.5 s and done 2 s later:
        // the flag goes back to 0, the fill reaches 1 and the creation canvas replaces allPanel1.
        PlayerPrefs.SetInt("creationON", 1);
        Run("HomeManager create", "HomeManager fillLoaderCreation", "wait 0.5");
        Assert.InRange(Get<Image>("load").fillAmount, 0.01f, 0.99f);
        Assert.True(Active("allPanel1"));
        Run("wait 2");
        Assert.Equal(0, PlayerPrefs.GetInt("creationON"));
        Assert.True(Active("creationCanvas") && !Active("allPanel1"));
        Assert.Equal(1, Get<Image>("load").fillAmount);

        Run("HomeManager creationCanvasOff", "key Escape");
        Assert.True(Active("exitPanel"));
        Run("HomeManager exitNo");
        Assert.False(Active("exitPanel"));
        Run("HomeManager exitYes");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void HomeEscapeClosesInOrderAndOtherNamesReset()
    {
        // One saved picture gives gridLayout a first item to click.
        File.WriteAllBytes(Path.Combine(pictures, "a.png"), Convert.FromBase64String(Picture));
        Load("Home", "HomeManager creationCanvasOn", "gridLayout/0 OnPointerClick");
        // Each Escape acts on the innermost thing open: first the picture panel closes, then the
        // creation canvas, then the exit panel opens and the last one closes it.
        Run("key Escape");
        Assert.False(Active("creationInnerPanel/3"));
        Assert.True(Active("creationCanvas"));
        Run("key Escape");
        Assert.True(!Active("creationCanvas") && Active("girlSelectionCanvas"));
        Run("key Escape");
        Assert.True(Active("exitPanel"));
        Run("key Escape");
        Assert.False(Active("exitPanel"));

        // Selecting a name that isn't a girl, here btnNext, hides the next button and puts Girl1
        // back on its normal sprite.
        Run("select Girl1", "HomeManager selectGirl", "select btnNext", "HomeManager selectGirl");
        Assert.False(Active("btnNext"));
        Assert.Equal("normImageSprite0", Sprite("Girl1"));
    }

    [Fact]
    public void LevelLoaderLoadsTheChosenGirl()
    {
        Load("Home", "select Girl4", "HomeManager selectGirl", "LevelLoader LoadLevel");
        Assert.True(Active("loadingScene"));
        // 0.5 s is 30 frames, well past the four frame ends the stub's SceneManager needs before
        // an async load completes.
        Run("wait 0.5");
        Assert.Equal("Girl4", Scene);
    }

    [Fact]
    public void LevelLoaderBarFollowsTheLoadsProgress()
    {
        PlayerPrefs.SetString("girl", "Girl1");
        Load("Home", "LevelLoader LoadLevel");
        var bar = Get<Image>("Slider");
        var fills = new System.Collections.Generic.List<double>();
        for (int frame = 0; frame < 60 && Scene == "Home"; frame++)
        {
            Run("wait 0");
            fills.Add(Math.Round(bar.fillAmount, 3));
        }
        // The stub raises progress by 0.3 a frame up to 0.9, and each expected fill is progress /
        // 0.9: 0, 0.3 / 0.9 = 0.333, 0.6 / 0.9 = 0.667 and 0.9 / 0.9 = 1. Leading readings of 1
        // are skipped, and the loop stops once the new scene has loaded or after 60 frames.
        Assert.Equal(new[] { 0, 0.333, 0.667, 1 }, fills.SkipWhile(fill => fill == 1));
    }

    [Fact]
    public void LoadingOverlayHidesAfter150Frames()
    {
        Load("MainScene");
        Assert.Equal("loadingClip", Get<AudioSource>("sfxSource").clip.name);
        // At 1/60 s a frame, 2.4 s is 144 frames and 2.6 s is 156, on either side of 150.
        Run("wait 2.4");
        Assert.True(Active("LoadingScript"));
        Run("wait 0.2");
        Assert.False(Active("LoadingScript"));
    }

    [Fact]
    public void GalleryShowsSavedPictures()
    {
        foreach (var name in new[] { "a.png", "b.jpeg", "c.jpg", "d.txt" })
        {
            File.WriteAllBytes(Path.Combine(pictures, name), Convert.FromBase64String(Picture));
        }
        Load("CharacterSelection", "CharacterSelection MyCreationCanvasOn");
        // Of the four files, only the .png, .jpeg and .jpg become gallery items; the text file is
        // left out.
        Assert.Equal(3, Find("gridLayout").transform.childCount);
        Assert.Equal(420, Get<RectTransform>("scrollContent").sizeDelta.x);
        var path = Get<Text>("gridLayout/1/4").text;
        Assert.Equal(Path.Combine(pictures, "b.jpeg"), path);
        // The expected sprite name "3x2" is the picture's width by height.
        Assert.Equal("3x2", Sprite("gridLayout/1/2"));
        Assert.Equal("", Shown("creationInnerPanel/", 4));

        // Clicking an item opens all four parts of the inner panel with the item's own sprite, and
        // saves the item's path together with creationON = 1.
        Run("gridLayout/1 OnPointerClick");
        Assert.Equal("creationInnerPanel/0 creationInnerPanel/1 creationInnerPanel/2 creationInnerPanel/3", Shown("creationInnerPanel/", 4));
        Assert.Same(Get<Image>("gridLayout/1/2").sprite, Get<Image>("creationInnerPanel/3").sprite);
        Assert.Equal((path, 1), (PlayerPrefs.GetString("creation"), PlayerPrefs.GetInt("creationON")));

        // OnRemoveMe is called directly rather than through a command. The width is read after
        // SetContentWidth runs again, going from 420 for three items to 210 for two.
        Find("gridLayout/0").GetComponent<ScrollItem>().OnRemoveMe();
        Assert.Equal(2, Find("gridLayout").transform.childCount);
        Run("DynamicScrollView SetContentWidth");
        Assert.Equal(210, Get<RectTransform>("scrollContent").sizeDelta.x);
    }

    [Fact]
    public void ScrollButtonsScrollUntilReleased()
    {
        Load("CharacterSelection", "CharacterSelection MyCreationCanvasOn", "ScrollUp OnPointerDown", "wait 0.05");
        var scroll = Get<ScrollRect>("scrollerRectScript");
        // Holding the up button for 0.05 s (three frames) should move the horizontal position to
        // 0.04. After release the vertical one reads 0.04, and a ScrollDown press lowers it to
        // 0.03. The last argument compares to four decimal places.
        Assert.Equal(0.04f, scroll.horizontalNormalizedPosition, 4);
        Run("release", "wait 0.05");
        Assert.Equal(0.04f, scroll.verticalNormalizedPosition, 4);
        Run("ScrollDown OnPointerDown");
        Assert.Equal(0.03f, scroll.verticalNormalizedPosition, 4);
    }
}
