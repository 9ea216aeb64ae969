using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The make-up and dress-up screen and the scripts beside it, and the sound.
/// </summary>
public class MakeUpTests : GameTest
{
    /// <summary>
    /// Bottom-panel button 4 should leave SidePanels4 as the only one of the 19 side panels open.
    /// Earring 4 is then put on and taken off again: the first click also starts the sparkle and
    /// plays the side-panel clip.
    /// </summary>
    [Fact]
    public void MakeUpAndDressUp()
    {
        MakeUp.EarringNum = 4;
        Load("Char2", "MakeUp BottomPanelBtnClick 4");
        Assert.Equal("SidePanels4", Shown("SidePanels", 19));
        Assert.Equal("BottomPanelActiveObjSprite4", Sprite("BottomPanelBtns4"));

        Run("MakeUp SidePanelEarringClick 4");
        Assert.Equal(("EarringActiveImg4", "CharEarringImg4"), (Sprite("EarringBtns4"), Sprite("CharEarring")));
        Assert.True(Get<ParticleSystem>("EarringPartical").isPlaying);
        Assert.Equal("sidePanelBtnClip", Get<AudioSource>("sfxSource").clip.name);
        Run("MakeUp SidePanelEarringClick 4");
        Assert.Equal(("EarringNormalImg4", "CharEarringDlftImg"), (Sprite("EarringBtns4"), Sprite("CharEarring")));

        // Next switches to the dress-up pose and swaps the bottom panel's buttons for the download
        // set. The back button there brings the first set back, and the music and sound buttons
        // then show their off images.
        Run("MakeUp NextBtnClick");
        Assert.Equal("DownLoadBtn ShareBtn DownLoadPanelBackBtn", Buttons());
        Assert.Equal("DressUpCharacter", State("GirlCharacter"));
        Assert.Equal("", Shown("SidePanels", 19));
        Run("MakeUp DownLoadPanelBackbtnClick", "MakeUp MusicBtnClick", "MakeUp SoundBtnClick");
        Assert.Equal("BottomPanel NextBtn BackBtn", Buttons());
        Assert.Equal(("MusicOffImg", "SoundOffImg"), (Sprite("MusicBtnImg"), Sprite("SoundBtnImg")));

        // Back from the make-up screen and Escape in a girl's scene both return to MainScene.
        Run("MakeUp BackBtnClick");
        Assert.Equal("MainScene", Scene);
        Load("Girl3", "key Escape");
        Assert.Equal("MainScene", Scene);
    }

    /// <summary>
    /// Names of the six screen buttons that are active, in a fixed order, so one string shows which
    /// set is up.
    /// </summary>
    static string Buttons()
    {
        return string.Join(" ", new[] { "BottomPanel", "NextBtn", "BackBtn", "DownLoadBtn", "ShareBtn", "DownLoadPanelBackBtn" }.Where(Active));
    }

    /// <summary>
    /// A second click on the chosen hair or lips goes back to the default sprite, and HairNum is
    /// expected to read 50 then. A third click puts hair 3 back. The background, clicked twice,
    /// stays chosen rather than toggling off.
    /// </summary>
    [Fact]
    public void SecondClickTakesOffHairAndLips()
    {
        Load("Char1", "MakeUp SidePanelHairClick 3", "MakeUp SidePanelHairClick 3");
        Assert.Equal(("CharHairDlftImg", 50), (Sprite("CharHair"), MakeUp.HairNum));
        Run("MakeUp SidePanelHairClick 3");
        Assert.Equal("CharHairImg3", Sprite("CharHair"));

        Run("MakeUp SidePanelLipsClick 14");
        Assert.Equal(("LipsActiveImg14", "CharLipsImg14"), (Sprite("LipsBtns14"), Sprite("CharLips")));
        Run("MakeUp SidePanelLipsClick 14");
        Assert.Equal(("LipsNormalImg14", "CharLipsDlftImg"), (Sprite("LipsBtns14"), Sprite("CharLips")));

        Run("MakeUp SidePanelBackGroundClick 3", "MakeUp SidePanelBackGroundClick 3");
        Assert.Equal(("BackGroundActiveImg3", "CharBackGroundImg3"), (Sprite("BackGroundBtns3"), Sprite("CharBackGround")));
    }

    /// <summary>
    /// A dress hides the top and bottom. Choosing a bottom afterwards brings both back, with top 2
    /// kept from the first click. Bottom-panel buttons 8 and 9 switch the animator between the
    /// make-up and dress-up poses.
    /// </summary>
    [Fact]
    public void DressAgainstTopAndBottomAndThePose()
    {
        Load("Char1", "MakeUp SidePanelTopClick 2", "MakeUp SidePanelDressClick 1");
        Assert.True(Active("CharDress") && !Active("CharTop") && !Active("CharBottom"));
        Run("MakeUp SidePanelBottomClick 5");
        Assert.True(!Active("CharDress") && Active("CharTop") && Active("CharBottom"));
        Assert.Equal(("CharTopImg2", "CharBottomImg5"), (Sprite("CharTop"), Sprite("CharBottom")));

        Run("MakeUp BottomPanelBtnClick 8");
        Assert.Equal("MakeUpCharacter", State("GirlCharacter"));
        Run("MakeUp BottomPanelBtnClick 9");
        Assert.Equal("DressUpCharacter", State("GirlCharacter"));
    }

    /// <summary>
    /// Each colour shows only its own move tool and scratch area, and a scratch adds one mask as a
    /// child of that area. Clicking the same blusher again clears its masks and image but keeps the
    /// eye shadow's mask. Picking a different eye shadow clears that one's.
    /// </summary>
    [Fact]
    public void BlusherAndEyeShadowShowToolAndScratchAndClearDust()
    {
        Load("Girl2", "MakeUp SidePanelBlusherClick 2", "mouse 640 960", "CharBlusherScratch maskremve");
        Assert.Equal("BlusherMoveTool2", Shown("BlusherMoveTool", 10));
        Assert.True(Active("CharBlusherScratch") && !Active("CharEyeShadowScratch"));
        Run("MakeUp SidePanelEyeShedowClick 2", "CharEyeShadowScratch maskremve");
        Assert.Equal("EyeShedowMoveTool2", Shown("EyeShedowMoveTool", 10));
        Assert.True(!Active("CharBlusherScratch") && Active("CharEyeShadowScratch"));
        Assert.Equal(1, Find("CharEyeShadowScratch").transform.childCount);

        Run("MakeUp SidePanelBlusherClick 2");
        Assert.Equal(("", "CharBlusherDlftImg"), (Shown("BlusherMoveTool", 10), Sprite("CharBlusher")));
        Assert.Equal(0, Find("CharBlusherScratch").transform.childCount);
        Assert.Equal(1, Find("CharEyeShadowScratch").transform.childCount);
        Run("MakeUp SidePanelEyeShedowClick 4");
        Assert.Equal(0, Find("CharEyeShadowScratch").transform.childCount);
    }

    [Fact]
    public void ScratchingPutsAMaskUnderThePointer()
    {
        Load("Char3", "MakeUp SidePanelBlusherClick 0", "mouse 732 960", "CharBlusherScratch maskremve");
        // The mask is a clone of a Dust prefab, so it carries the stub's "(Clone)" suffix on its
        // name and keeps the prefab's tag.
        var mask = Find("CharBlusherScratch/0");
        Assert.Equal(("Dust(Clone)", "Dust"), (mask.name, mask.tag));
        // The expected (1, 0, 0) fits 192 pixels a world unit from the centre of the 1080 × 1920
        // screen: (732 − 540) / 192 = 1 and (960 − 960) / 192 = 0.
        Assert.Equal(new Vector3(1, 0, 0), mask.transform.position);
    }

    /// <summary>
    /// The title screen's music button stops musicSource and starts it again. ChangeBGM puts the
    /// named clip on BGM and plays it.
    /// </summary>
    [Fact]
    public void SoundFollowsTheSettings()
    {
        Load("MainScene", "MainScene MusicBtnClick");
        Assert.False(Get<AudioSource>("musicSource").isPlaying);
        Run("MainScene MusicBtnClick");
        Assert.True(Get<AudioSource>("musicSource").isPlaying);

        Run("AudioSearch ChangeBGM NewSong");
        Assert.Equal("NewSong", Get<AudioSource>("BGM").clip.name);
        Assert.True(Get<AudioSource>("BGM").isPlaying);
    }

    /// <summary>
    /// With SFXval 0 saved before loading, the loading clip isn't played. Once the sound button
    /// turns effects on, closing the popup plays the normal button clip.
    /// </summary>
    [Fact]
    public void SoundOffSilencesTheEffects()
    {
        PlayerPrefs.SetInt("SFXval", 0);
        Load("MainScene");
        Assert.False(Get<AudioSource>("sfxSource").isPlaying);
        Run("MainScene SoundBtnClick", "MainScene ExitPopUpClose");
        Assert.Equal("normalBtnClip", Get<AudioSource>("sfxSource").clip.name);
    }

    /// <summary>
    /// Closing the extras hides all three objects and the first two children of extraOneObject0 and
    /// extraOneObject2. SetExtraObject 1 shows all three ExtraObjects for a moment; 0.1 s (six
    /// frames) later only ExtraObject1 is left.
    /// </summary>
    [Fact]
    public void ExtraObjects()
    {
        Load("Char1", "ExraObjectOn openExtra");
        Assert.Equal("extraOneObject0 extraOneObject1 extraOneObject2", Shown("extraOneObject", 3));
        Run("ExraObjectOn closeExtra");
        Assert.Equal("", Shown("extraOneObject", 3) + Shown("extraOneObject0/", 2) + Shown("extraOneObject2/", 2));
        Assert.Equal("unSelected2", Sprite("btnImages2"));

        Run("ExtraObjectScript SetExtraObject 1");
        Assert.Equal("ExtraObject0 ExtraObject1 ExtraObject2", Shown("ExtraObject", 3));
        Run("wait 0.1");
        Assert.Equal("ExtraObject1", Shown("ExtraObject", 3));
        Run("ExtraObjectScript unsetExtraObject", "wait 0.1");
        Assert.Equal("", Shown("ExtraObject", 3));
    }

    [Fact]
    public void LeftPanelButtonGetsItsUnselectedSprite()
    {
        Load("Char1", "select btnImages1", "changeLeftPanelImages changeImages");
        // Only the selected button, btnImages1, takes its unselected sprite, and btnImages0 is
        // left with none.
        Assert.Equal(("unSelected1", null), (Sprite("btnImages1"), Sprite("btnImages0")));
    }

    [Fact]
    public void Particles()
    {
        Load("Char1");
        // Sparkle1/0 is turned off by hand so that enableParticle has something to turn back on.
        Find("Sparkle1/0").SetActive(false);
        Run("ParticleEnable enableParticle Sparkle");
        Assert.True(Active("Sparkle1/0"));

        Run("mouse 1080 1920", "ParticleEnable OnPointerEnter");
        // At the top-right corner the same 192-pixels-a-unit mapping gives (1080 − 540) / 192 =
        // 2.8125 and (1920 − 960) / 192 = 5.
        Assert.Equal(new Vector3(2.8125f, 5, 0), Find("particles").transform.position);

        // The moved particle system starts hidden, shows after 0.1 s and is expected at (1, 2, 0)
        // 0.2 s after that.
        Run("ParticleEnable nameofGame Sparkle", "ParticleEnable movePatrticleSystem Player");
        Assert.False(Active("particles/0"));
        Run("wait 0.1");
        Assert.True(Active("particles/0"));
        Run("wait 0.2");
        Assert.Equal(new Vector3(1, 2, 0), Find("particles").transform.position);
    }

    /// <summary>
    /// Each trigger script reacts only to its own partner. ScaleEffect ignores BlushTool and
    /// ToolCollide ignores Player, so the tool stays and the animator state stays null until the
    /// matching pairs touch.
    /// </summary>
    [Fact]
    public void ToolTouches()
    {
        Load("Char1", "MakeUp SidePanelBlusherClick 0", "ScaleEffect OnTriggerEnter2D BlushTool", "ToolCollide OnTriggerEnter2D Player");
        Assert.True(Active("BlusherMoveTool0"));
        Assert.Null(State("Player"));
        Run("ToolCollide OnTriggerEnter2D BlushTool");
        Assert.False(Active("BlusherMoveTool0"));

        Run("ScaleEffect OnTriggerEnter2D Player");
        Assert.Equal("CharFishScale", State("Player"));
        Run("ScaleEffect OnTriggerExit2D Player");
        Assert.Equal("CharNormalScale", State("Player"));
    }

    [Fact]
    public void DemoRemoval()
    {
        Load("Char1");
        // The objects are looked up before the commands run so they can be compared with
        // Engine.sceneObjects once removed.
        var demos = new[] { "rightPanelObject", "demoObject", "lipDemo", "shadowDemo" }.Select(Find).ToArray();
        Run("dest destroyobject", "dest destObj", "dest LipDest", "dest shadowObj");
        Assert.Empty(demos.Intersect(Engine.sceneObjects));
    }

    [Fact]
    public void LayoutKeepers()
    {
        Load("Char1");
        var clamped = Find("clampObject").transform;
        var rect = Get<RectTransform>("rectRestrict");
        clamped.localPosition = new Vector3(5, 600, 0);
        rect.offsetMin = new Vector2(5, 3);
        rect.offsetMax = new Vector2(7, 4);
        // A "wait 0" lets one frame run so the keepers act. Y 600 is pulled back to 540 while x 5
        // stays, and the rectangle's x offsets are zeroed while its y offsets are kept.
        Run("wait 0");
        Assert.Equal(new Vector3(5, 540, 0), clamped.localPosition);
        Assert.Equal((new Vector2(0, 3), new Vector2(0, 4)), (rect.offsetMin, rect.offsetMax));
        clamped.localPosition = new Vector3(5, -20, 0);
        // A y of −20 is raised to the lower limit, 0.
        Run("wait 0");
        Assert.Equal(0, clamped.localPosition.y);
    }
}
