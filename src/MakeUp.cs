/*
 * Runs a dress-up and make-up screen. Each side-panel handler puts one sprite on one part of the
 * character, highlights the tapped button and stores the chosen index in a static field, and a
 * second tap on the same button puts back the default sprite. Bottom-panel buttons open one side
 * panel at a time: indices below 9 play the "MakeUpCharacter" Animator state and higher ones play
 * "DressUpCharacter", with the static IsMakeUpPos flag recording which one was played last. Start
 * resets every selection, closes all panels and sets the music and sound icons from PlayerPrefs.
 * NextBtnClick swaps the editing buttons for download, share and back buttons,
 * DownLoadPanelBackbtnClick swaps them back, and BackBtnClick or Escape loads "MainScene".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using EasyMobile;

public class MakeUp : MonoBehaviour
{
    /// <summary>
    /// True after a bottom-panel click has played "MakeUpCharacter" and false after
    /// "DressUpCharacter". The handlers read it so the Animator state is only replayed when the
    /// pose changes. It is static, so it keeps its value across scene loads until Start resets it.
    /// </summary>
    public static bool IsMakeUpPos = false;
    public GameObject GirlCharacter;

    /// <summary>
    /// Parts of the character in the scene. Every part except CharBackGround takes its sprite
    /// through a SpriteRenderer; CharBackGround is written through a UI Image.
    /// </summary>
    public GameObject CharBlusher, CharBlusherScratch, CharEarring, CharEyeBall, CharEyeBro, CharEyeLash, CharEyeShadow, CharEyeShadowScratch, CharHair, CharLips, CharNecklace, CharTop, CharBottom, CharDress, CharBracelate, CharStocking, CharScarf, CharBag, CharSpecs, CharShoes,CharBackGround;

    /// <summary>
    /// Kept in step with BottomPanelBtns by index. The button of the open category gets its Active
    /// sprite and every other button gets its Normal sprite.
    /// </summary>
    public Sprite[] BottomPanelActiveObjSprite = new Sprite[16];
    public Sprite[] BottomPanelNormalObjSprite = new Sprite[16];
    public GameObject[] BottomPanelBtns = new GameObject[16];

    /// <summary>
    /// One panel per bottom-panel index. BottomPanelBtnClick activates only the panel whose index
    /// equals its argument.
    /// </summary>
    public GameObject[] SidePanels = new GameObject[19];

    /// <summary>
    /// Each array is indexed by the click number passed to the matching SidePanel...Click handler,
    /// which copies that entry into the character part's renderer.
    /// </summary>
    public Sprite[] CharBlusherImg = new Sprite[10];
    public Sprite[] CharEarringImg = new Sprite[10];
    public Sprite[] CharEyeBallImg = new Sprite[10];
    public Sprite[] CharEyeBroImg = new Sprite[10];
    public Sprite[] CharEyeLashImg = new Sprite[10];
    public Sprite[] CharEyeShadowImg = new Sprite[10];
    public Sprite[] CharHairImg = new Sprite[10];
    /// <summary>
    /// Lips have 15 choices instead of 10, matching LipsBtns, LipsActiveImg, LipsNormalImg and the
    /// 15-step loops in SidePanelLipsClick.
    /// </summary>
    public Sprite[] CharLipsImg = new Sprite[15];
    public Sprite[] CharNecklaceImg = new Sprite[10];
    public Sprite[] CharDressImg = new Sprite[10];
    public Sprite[] CharTopImg = new Sprite[10];
    public Sprite[] CharBottomImg = new Sprite[10];
    public Sprite[] CharBracelateImg = new Sprite[10];
    public Sprite[] CharStockingImg = new Sprite[10];
    public Sprite[] CharScarfImg = new Sprite[10];
    public Sprite[] CharBagImg = new Sprite[10];
    public Sprite[] CharSpecsImg = new Sprite[10];
    public Sprite[] CharShoesImg = new Sprite[10];
    public Sprite[] CharBackGroundImg = new Sprite[4];

    public Image MusicBtnImg, SoundBtnImg;
    public Sprite MusicOnImg, MusicOffImg, SoundOnImg, SoundOffImg;

    /// <summary>
    /// Each category group below holds a particle effect that plays on a new selection, the
    /// category's buttons, and an Active and a Normal sprite per button, all using the same index.
    /// </summary>
    public ParticleSystem BlusherPartical;
    public GameObject[] BlusherBtns = new GameObject[10];
    public Sprite[] BlusherActiveImg = new Sprite[10];
    public Sprite[] BlusherNormalImg = new Sprite[10];
    /// <summary>
    /// One tool object per blusher choice. Only the tool of the selected blusher is active, and all
    /// of them are hidden when the selection is cleared.
    /// </summary>
    public GameObject[] BlusherMoveTool = new GameObject[10];

    public ParticleSystem EarringPartical;
    public GameObject[] EarringBtns = new GameObject[10];
    public Sprite[] EarringActiveImg = new Sprite[10];
    public Sprite[] EarringNormalImg = new Sprite[10];

    public ParticleSystem EyeBallPartical;
    public GameObject[] EyeBallBtns = new GameObject[10];
    public Sprite[] EyeBallActiveImg = new Sprite[10];
    public Sprite[] EyeBallNormalImg = new Sprite[10];

    public ParticleSystem EyeBroPartical;
    public GameObject[] EyeBroBtns = new GameObject[10];
    public Sprite[] EyeBroActiveImg = new Sprite[10];
    public Sprite[] EyeBroNormalImg = new Sprite[10];

    public ParticleSystem EyeLashPartical;
    public GameObject[] EyeLashBtns = new GameObject[10];
    public Sprite[] EyeLashActiveImg = new Sprite[10];
    public Sprite[] EyeLashNormalImg = new Sprite[10];

    public ParticleSystem EyeShedowPartical;
    public GameObject[] EyeShadowBtns = new GameObject[10];
    public Sprite[] EyeShedowActiveImg = new Sprite[10];
    public Sprite[] EyeShedowNormalImg = new Sprite[10];
    /// <summary>
    /// Shown and hidden per choice like BlusherMoveTool, but driven by SidePanelEyeShedowClick.
    /// </summary>
    public GameObject[] EyeShedowMoveTool = new GameObject[10];

    
    public ParticleSystem HairPartical;
    public GameObject[] HairBtns = new GameObject[10];
    public Sprite[] HairActiveImg = new Sprite[10];
    public Sprite[] HairNormalImg = new Sprite[10];


    public ParticleSystem LipsPartical;
    public GameObject[] LipsBtns = new GameObject[15];
    public Sprite[] LipsActiveImg = new Sprite[15];
    public Sprite[] LipsNormalImg = new Sprite[15];

    public ParticleSystem NecklacePartical;
    public GameObject[] NecklaceBtns = new GameObject[10];
    public Sprite[] NecklaceActiveImg = new Sprite[10];
    public Sprite[] NecklaceNormalImg = new Sprite[10];

    public ParticleSystem DressPartical;
    public GameObject[] DressBtns = new GameObject[10];
    public Sprite[] DressActiveImg = new Sprite[10];
    public Sprite[] DressNormalImg = new Sprite[10];

    public ParticleSystem TopPartical;
    public GameObject[] TopBtns = new GameObject[10];
    public Sprite[] TopActiveImg = new Sprite[10];
    public Sprite[] TopNormalImg = new Sprite[10];

    public ParticleSystem BottomPartical;
    public GameObject[] BottomBtns = new GameObject[10];
    public Sprite[] BottomActiveImg = new Sprite[10];
    public Sprite[] BottomNormalImg = new Sprite[10];

    public ParticleSystem BracelatePartical;
    public GameObject[] BracelateBtns = new GameObject[10];
    public Sprite[] BracelateActiveImg = new Sprite[10];
    public Sprite[] BracelateNormalImg = new Sprite[10];

    public ParticleSystem StockingPartical;
    public GameObject[] StockingBtns = new GameObject[10];
    public Sprite[] StockingActiveImg = new Sprite[10];
    public Sprite[] StockingNormalImg = new Sprite[10];

    public ParticleSystem ShoesPartical;
    public GameObject[] ShoesBtns = new GameObject[10];
    public Sprite[] ShoesActiveImg = new Sprite[10];
    public Sprite[] ShoesNormalImg = new Sprite[10];

    public ParticleSystem ScarfPartical;
    public GameObject[] ScarfBtns = new GameObject[10];
    public Sprite[] ScarfActiveImg = new Sprite[10];
    public Sprite[] ScarfNormalImg = new Sprite[10];

    public ParticleSystem BagPartical;
    public GameObject[] BagBtns = new GameObject[10];
    public Sprite[] BagActiveImg = new Sprite[10];
    public Sprite[] BagNormalImg = new Sprite[10];

    public ParticleSystem SpecsPartical;
    public GameObject[] SpecsBtns = new GameObject[10];
    public Sprite[] SpecsActiveImg = new Sprite[10];
    public Sprite[] SpecsNormalImg = new Sprite[10];

    /// <summary>
    /// Background buttons have no particle and no second-tap reset. SidePanelBackGroundClick always
    /// applies the tapped choice.
    /// </summary>
    public GameObject[] BackGroundBtns = new GameObject[4];
    public Sprite[] BackGroundActiveImg = new Sprite[2];
    public Sprite[] BackGroundNormalImg = new Sprite[2];

    /// <summary>
    /// BottomPanel, BackBtn and NextBtn form the editing view. DownLoadBtn, ShareBtn and
    /// DownLoadPanelBackBtn form the view shown after Next. Every handler that touches them shows
    /// one group and hides the other.
    /// </summary>
    public GameObject BottomPanel, BackBtn, NextBtn, DownLoadBtn, ShareBtn, DownLoadPanelBackBtn;

    /// <summary>
    /// The selected index for each category, or 20 when nothing is selected. 20 is above every
    /// button index the loops visit, so it never matches a click. Each handler compares its click
    /// number with this value: if they are equal, the player tapped the selected button again, so
    /// the default sprite comes back and the value returns to 20.
    /// </summary>
    public static int BlusherNum = 20, EarringNum = 20, EyeBallNum = 20, EyeBroNum = 20, EyeLashNum = 20, EyeShedowNum = 20, HairNum = 20, LipsNum = 20, NecklaceNum = 20, DressNum = 20, TopNum = 20, BottomNum = 20, BracelateNum = 20, StockingNum = 20, ScarfNum = 20, BagNum = 20, SpecsNum = 20, ShoesNum = 20;

    /// <summary>
    /// The last chosen background index. Start does not reset it, so it keeps its value across
    /// scene loads.
    /// </summary>
    public static int BackGroundNum;

    /// <summary>
    /// Default sprites written back to each character part when a second tap clears that part's
    /// selection.
    /// </summary>
    public Sprite CharBlusherDlftImg, CharEarringDlftImg, CharEyeBallDlftImg, CharEyeBroDlftImg, CharEyeLashDlftImg, CharEyeShedowDlftImg, CharHairDlftImg, CharLipsDlftImg, CharNecklaceDlftImg, CharDressDlftImg, CharTopDlftImg, CharBottomDlftImg, CharBracelateDlftImg, CharStockingDlftImg, CharScarfDlftImg, CharBagDlftImg, CharSpecsDlftImg, CharShoesDlftImg;

    void Start()
    {
        // Starts the character in the dress-up pose so the Animator matches IsMakeUpPos being set
        // to false on the next line.
        GirlCharacter.GetComponent<Animator>().Play("DressUpCharacter");

           IsMakeUpPos = false;
        // Static fields still hold the last visit's choices after a scene reload. Without this
        // reset, a first tap could match a stale index and clear the part instead of selecting it.
        // Hair uses 50 instead of 20; that value is also above every hair index, and
        // SidePanelHairClick resets to 50 as well.
        BlusherNum = 20;
        EarringNum = 20;
        EyeBallNum = 20;
        EyeBroNum = 20;
        EyeLashNum = 20;
        EyeShedowNum = 20;
        HairNum = 50;

        LipsNum = 20;
        NecklaceNum = 20;
        DressNum = 20;
        TopNum = 20;
        BottomNum = 20;
        BracelateNum = 20;
        StockingNum = 20;
        ShoesNum = 20;
        ScarfNum = 20;
        BagNum = 20;
        SpecsNum = 20;

        // Hides every blusher and eye-shadow tool, so none shows until a choice is made.
        for (int i = 0; i <10; i++)
        {
            EyeShedowMoveTool[i].SetActive(false);
            BlusherMoveTool[i].SetActive(false);
        }
        // Puts every category button in its normal look and closes every side panel, so the screen
        // opens with no category open.
        for (int i = 0; i<19; i++)
        {
            BottomPanelBtns[i].GetComponent<Image>().sprite = BottomPanelNormalObjSprite[i];
            SidePanels[i].SetActive(false);
        }
        // Shows the editing view and hides the view that NextBtnClick brings up.
        BottomPanel.SetActive(true);
        BackBtn.SetActive(true);
        NextBtn.SetActive(true);
        DownLoadPanelBackBtn.SetActive(false);
        DownLoadBtn.SetActive(false);
        ShareBtn.SetActive(false);

        // A missing key reads as 1, so on a first launch both icons show as on.
        if (PlayerPrefs.GetInt("Musicval", 1) == 1)
        {
            MusicBtnImg.sprite = MusicOnImg;
        }
        else
        {
            MusicBtnImg.sprite = MusicOffImg;
        }

        if (PlayerPrefs.GetInt("SFXval", 1) == 1)
        {
            SoundBtnImg.sprite = SoundOnImg;
        }
        else
        {
            SoundBtnImg.sprite = SoundOffImg;
        }
    }
    void Update()
    {
        // Unity also reports the Android back button as Escape. This path loads MainScene
        // directly, without the interstitial ad that BackBtnClick shows.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("MainScene");
        }
    }

    // Settings Button
    public void MusicBtnClick()
    {
        SoundManager._instance.NormalBtnClickSound();
        // Flips the stored value between 0 and 1 and changes the icon to match. Because a missing
        // key reads as 1, the first tap stores 0. The method starts or stops no audio itself.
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
        // Toggles "SFXval" the same way MusicBtnClick toggles "Musicval": a missing key reads as
        // 1, so the first tap stores 0 and shows the off icon.
        if (PlayerPrefs.GetInt("SFXval", 1) == 0)
        {

            PlayerPrefs.SetInt("SFXval",1);
            SoundBtnImg.sprite = SoundOnImg;
        }
        else
        {
          
            PlayerPrefs.SetInt("SFXval", 0);
            SoundBtnImg.sprite = SoundOffImg;
        }
    }

    public void BackBtnClick()
    {
        SoundManager._instance.NormalBtnClickSound();

        // The ad is requested before the UI reset and before the scene load that follows.
        AdManager.ShowInterstitialAd();

        // Applies the same panel and button reset as Start before leaving the scene.
        for (int i = 0; i<19; i++)
        {
            BottomPanelBtns[i].GetComponent<Image>().sprite = BottomPanelNormalObjSprite[i];
            SidePanels[i].SetActive(false);
        }
        BottomPanel.SetActive(true);
        BackBtn.SetActive(true);
        NextBtn.SetActive(true);
        DownLoadPanelBackBtn.SetActive(false);
        DownLoadBtn.SetActive(false);
        ShareBtn.SetActive(false);
        // Replaces this scene. The static selection fields keep their values until Start clears
        // them on the next visit.
        SceneManager.LoadScene("MainScene");
    }

    /// <summary>
    /// Goes back from the post-Next view to the editing view without changing scene. The selection
    /// fields and character sprites are left alone, so the outfit stays as it was.
    /// </summary>
    public void DownLoadPanelBackbtnClick()
    {
        SoundManager._instance.NormalBtnClickSound();
        AdManager.ShowInterstitialAd();
        // Closes every side panel, so no category is open after returning.
        for (int i = 0; i < 19; i++)
        {
            BottomPanelBtns[i].GetComponent<Image>().sprite = BottomPanelNormalObjSprite[i];
            SidePanels[i].SetActive(false);
        }
        BottomPanel.SetActive(true);
        BackBtn.SetActive(true);
        NextBtn.SetActive(true);
        DownLoadPanelBackBtn.SetActive(false);
        DownLoadBtn.SetActive(false);
        ShareBtn.SetActive(false);
    }

    public void NextBtnClick()
    {
        SoundManager._instance.AudienceSound();
        AdManager.ShowInterstitialAd();
        // Stores 1 under the key "ok". Nothing in this class reads that key.
        PlayerPrefs.SetInt("ok",1);
        // Closes every side panel and resets every category button before the editing view is
        // hidden.
        for (int i = 0; i < 19; i++)
        {
            BottomPanelBtns[i].GetComponent<Image>().sprite = BottomPanelNormalObjSprite[i];
            SidePanels[i].SetActive(false);
        }
        BackBtn.SetActive(false);
        BottomPanel.SetActive(false);
        NextBtn.SetActive(false);

        // If a make-up category had switched the pose, this returns the character to the dress-up
        // pose and clears the flag, keeping the flag and the Animator in step.
        if (MakeUp.IsMakeUpPos) {
            MakeUp.IsMakeUpPos = false;
            GirlCharacter.GetComponent<Animator>().Play("DressUpCharacter");
        }

        // Brings up the download, share and back buttons that Start and both back handlers hide.
        DownLoadBtn.SetActive(true);
        ShareBtn.SetActive(true);
        DownLoadPanelBackBtn.SetActive(true);


    }
    public void BottomPanelBtnClick(int SidePanelNum)
    {
        SoundManager._instance.MainPanelBtnClick();

        // The flag stops the same state from replaying. For example, clicking category 2 and then
        // 5 plays "MakeUpCharacter" once; clicking 12 after that plays "DressUpCharacter" and
        // clears the flag.
        if (SidePanelNum < 9) {
            if (!MakeUp.IsMakeUpPos) {
                MakeUp.IsMakeUpPos = true;
                GirlCharacter.GetComponent<Animator>().Play("MakeUpCharacter");
            }
        }
        else if (MakeUp.IsMakeUpPos)
        {
            MakeUp.IsMakeUpPos = false;
            GirlCharacter.GetComponent<Animator>().Play("DressUpCharacter");
        }

        // Opens only panel SidePanelNum and gives only its button the Active sprite. Every other
        // panel is closed and every other button gets its Normal sprite.
        for (int i = 0; i < 19; i++)
        {
            if (i == SidePanelNum)
            {
                BottomPanelBtns[i].GetComponent<Image>().sprite = BottomPanelActiveObjSprite[i];
                SidePanels[i].SetActive(true);
            }
            else
            {
                BottomPanelBtns[i].GetComponent<Image>().sprite = BottomPanelNormalObjSprite[i];
                SidePanels[i].SetActive(false);
            }
        }
    }
    /// <summary>
    /// SidePanel click Functions
    /// </summary>


    public void SidePanelBlusherClick(int BlusherClickNum)
    {

        // Shows the blusher scratch layer and hides the eye-shadow one. SidePanelEyeShedowClick
        // does the reverse, so only one of the two layers is visible at a time.
        CharBlusherScratch.SetActive(true);
        CharEyeShadowScratch.SetActive(false);
        // Every call destroys all objects tagged "Dust", including a second tap that clears the
        // blusher. Unity carries out Destroy at the end of the frame.
        GameObject[] obj = GameObject.FindGameObjectsWithTag("Dust");
         foreach (GameObject go in obj)
         {
             Destroy(go);
         }



        // A second tap on the selected blusher plays no sound and no particle. It restores the
        // default sprite, resets every button and hides every tool.
        if (BlusherClickNum == BlusherNum)
        {
            BlusherNum = 20;
            CharBlusher.GetComponent<SpriteRenderer>().sprite = CharBlusherDlftImg;
            for (int i = 0; i < 10; i++)
            {
                BlusherBtns[i].GetComponent<Image>().sprite = BlusherNormalImg[i];
                BlusherMoveTool[i].SetActive(false);
            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            BlusherPartical.Play();
            // Example: with BlusherNum at 20, tapping 3 stores 3, activates button 3 and tool 3,
            // and sets the sprite to CharBlusherImg[3]. Tapping 3 again then matches, so the
            // blusher goes back to the default sprite and the value back to 20.
            BlusherNum = BlusherClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == BlusherClickNum)
                {
                    BlusherBtns[i].GetComponent<Image>().sprite = BlusherActiveImg[i];
                    BlusherMoveTool[i].SetActive(true);
                }
                else
                {
                    BlusherBtns[i].GetComponent<Image>().sprite = BlusherNormalImg[i];
                    BlusherMoveTool[i].SetActive(false);
                }
            }
            // The click number is used directly as an array index, so it must be 0 to 9 for this
            // array.
            CharBlusher.GetComponent<SpriteRenderer>().sprite = CharBlusherImg[BlusherClickNum];
        }
       
    }
    public void SidePanelEarringClick(int EarringClickNum)
    {
        // Uses the same select-or-clear toggle as the blusher, with no tool objects and no scratch
        // layer.
        if (EarringClickNum == EarringNum)
        {
            EarringNum = 20;
            CharEarring.GetComponent<SpriteRenderer>().sprite = CharEarringDlftImg;
            for (int i = 0; i < 10; i++)
            {
                EarringBtns[i].GetComponent<Image>().sprite = EarringNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            EarringPartical.Play();
            // Storing the index lets the next tap on the same button match and clear the earring.
            EarringNum = EarringClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == EarringClickNum)
                {
                    EarringBtns[i].GetComponent<Image>().sprite = EarringActiveImg[i];
                }
                else
                {
                    EarringBtns[i].GetComponent<Image>().sprite = EarringNormalImg[i];
                }
            }
            CharEarring.GetComponent<SpriteRenderer>().sprite = CharEarringImg[EarringClickNum];
        }
    }
    public void SidePanelEyeBallClick(int EyeBallClickNum)
    {

        // Uses the same toggle: a repeat tap restores CharEyeBallDlftImg and resets the value to
        // 20.
        if (EyeBallClickNum == EyeBallNum)
        {
            EyeBallNum = 20;
            CharEyeBall.GetComponent<SpriteRenderer>().sprite = CharEyeBallDlftImg;
            for (int i = 0; i < 10; i++)
            {
                EyeBallBtns[i].GetComponent<Image>().sprite = EyeBallNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            EyeBallPartical.Play();
            // Example: with EyeBallNum at 4, tapping 6 stores 6, sets only button 6 active and
            // shows CharEyeBallImg[6].
            EyeBallNum = EyeBallClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == EyeBallClickNum)
                {
                    EyeBallBtns[i].GetComponent<Image>().sprite = EyeBallActiveImg[i];
                }
                else
                {
                    EyeBallBtns[i].GetComponent<Image>().sprite = EyeBallNormalImg[i];
                }
            }
            CharEyeBall.GetComponent<SpriteRenderer>().sprite = CharEyeBallImg[EyeBallClickNum];
        }
    }
    public void SidePanelEyeBroClick(int EyeBroClickNum)
    {
        // Uses the same toggle for eyebrows: a repeat tap restores the default sprite and every
        // button's normal look.
        if (EyeBroClickNum == EyeBroNum)
        {
            EyeBroNum = 20;
            CharEyeBro.GetComponent<SpriteRenderer>().sprite = CharEyeBroDlftImg;
            for (int i = 0; i < 10; i++)
            {
                EyeBroBtns[i].GetComponent<Image>().sprite = EyeBroNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            EyeBroPartical.Play();
            EyeBroNum = EyeBroClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == EyeBroClickNum)
                {
                    EyeBroBtns[i].GetComponent<Image>().sprite = EyeBroActiveImg[i];
                }
                else
                {
                    EyeBroBtns[i].GetComponent<Image>().sprite = EyeBroNormalImg[i];
                }
            }
            CharEyeBro.GetComponent<SpriteRenderer>().sprite = CharEyeBroImg[EyeBroClickNum];
        }
    }
    public void SidePanelEyeLashClick(int EyeLashClickNum)
    {
        // Uses the same toggle for eyelashes. The sound and particle only play when a new lash is
        // chosen.
        if (EyeLashClickNum == EyeLashNum)
        {
            EyeLashNum = 20;
            CharEyeLash.GetComponent<SpriteRenderer>().sprite = CharEyeLashDlftImg;
            for (int i = 0; i < 10; i++)
            {
                EyeLashBtns[i].GetComponent<Image>().sprite = EyeLashNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            EyeLashPartical.Play();
            EyeLashNum = EyeLashClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == EyeLashClickNum)
                {
                    EyeLashBtns[i].GetComponent<Image>().sprite = EyeLashActiveImg[i];
                }
                else
                {
                    EyeLashBtns[i].GetComponent<Image>().sprite = EyeLashNormalImg[i];
                }
            }
            CharEyeLash.GetComponent<SpriteRenderer>().sprite = CharEyeLashImg[EyeLashClickNum];
        }
        
    }
    public void SidePanelEyeShedowClick(int EyeShedowClickNum)
    {

        // Shows the eye-shadow scratch layer and hides the blusher one. Every call destroys all
        // objects tagged "ShadowDust", whether the tap selects or clears.
        CharBlusherScratch.SetActive(false);
        CharEyeShadowScratch.SetActive(true);
        GameObject[] obj = GameObject.FindGameObjectsWithTag("ShadowDust");
         foreach (GameObject go in obj)
         {
             Destroy(go);
         }



        // A repeat tap hides every eye-shadow tool as well as restoring the default sprite.
        if (EyeShedowClickNum == EyeShedowNum)
        {
            EyeShedowNum = 20;
            CharEyeShadow.GetComponent<SpriteRenderer>().sprite = CharEyeShedowDlftImg;
            for (int i = 0; i < 10; i++)
            {
                EyeShedowMoveTool[i].SetActive(false);
                EyeShadowBtns[i].GetComponent<Image>().sprite = EyeShedowNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            EyeShedowPartical.Play();
            // Only the tool of the chosen shade is active afterwards, mirroring the blusher tools.
            EyeShedowNum = EyeShedowClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == EyeShedowClickNum)
                {
                    EyeShedowMoveTool[i].SetActive(true);
                    EyeShadowBtns[i].GetComponent<Image>().sprite = EyeShedowActiveImg[i];
                }
                else
                {
                    EyeShedowMoveTool[i].SetActive(false);
                    EyeShadowBtns[i].GetComponent<Image>().sprite = EyeShedowNormalImg[i];
                }
            }
            CharEyeShadow.GetComponent<SpriteRenderer>().sprite = CharEyeShadowImg[EyeShedowClickNum];
        }
    }
    public void SidePanelHairClick(int HairClickNum)
    {

        // Hair uses 50 rather than 20 as its no-selection value, and Start uses 50 too. Example:
        // HairNum is 50, tapping 2 selects it, and tapping 2 again sets HairNum back to 50.
        if (HairClickNum == HairNum)
        {
            HairNum = 50;
            CharHair.GetComponent<SpriteRenderer>().sprite = CharHairDlftImg;
            for (int i = 0; i < 10; i++)
            {
                HairBtns[i].GetComponent<Image>().sprite = HairNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            HairPartical.Play();
            HairNum = HairClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == HairClickNum)
                {
                    HairBtns[i].GetComponent<Image>().sprite = HairActiveImg[i];
                }
                else
                {
                    HairBtns[i].GetComponent<Image>().sprite = HairNormalImg[i];
                }
            }
            CharHair.GetComponent<SpriteRenderer>().sprite = CharHairImg[HairClickNum];
        }
    }
    public void SidePanelLipsClick(int LipsClickNum)
    {
        // Lips loop over 15 buttons because this category has 15 choices. The value 20 still lies
        // above every lips index.
        if (LipsClickNum == LipsNum)
        {
            LipsNum = 20;
            CharLips.GetComponent<SpriteRenderer>().sprite = CharLipsDlftImg;
            for (int i = 0; i < 15; i++)
            {
                LipsBtns[i].GetComponent<Image>().sprite = LipsNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            LipsPartical.Play();
            LipsNum = LipsClickNum;
            for (int i = 0; i < 15; i++)
            {
                if (i == LipsClickNum)
                {
                    LipsBtns[i].GetComponent<Image>().sprite = LipsActiveImg[i];
                }
                else
                {
                    // Writes each unselected index to the Unity console, 14 lines per new
                    // selection.
                    Debug.Log(i);
                    LipsBtns[i].GetComponent<Image>().sprite = LipsNormalImg[i];
                }
            }
            CharLips.GetComponent<SpriteRenderer>().sprite = CharLipsImg[LipsClickNum];
        }
    }
    public void SidePanelNecklaceClick(int NecklaceClickNum)
    {

        if (NecklaceClickNum == NecklaceNum)
        {
            NecklaceNum = 20;
            CharNecklace.GetComponent<SpriteRenderer>().sprite = CharNecklaceDlftImg;
            for (int i = 0; i < 10; i++)
            {
                NecklaceBtns[i].GetComponent<Image>().sprite = NecklaceNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            NecklacePartical.Play();
            NecklaceNum = NecklaceClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == NecklaceClickNum)
                {
                    NecklaceBtns[i].GetComponent<Image>().sprite = NecklaceActiveImg[i];
                }
                else
                {
                    NecklaceBtns[i].GetComponent<Image>().sprite = NecklaceNormalImg[i];
                }
            }
            CharNecklace.GetComponent<SpriteRenderer>().sprite = CharNecklaceImg[NecklaceClickNum];
        }
    }
    public void SidePanelDressClick(int DressClickNum)
    {
        // Dress and top/bottom are shown in turn: any dress tap, even one that clears the
        // selection, shows the dress and hides the top and bottom. The top and bottom handlers do
        // the reverse.
        CharDress.gameObject.SetActive(true);
        CharTop.gameObject.SetActive(false);
        CharBottom.gameObject.SetActive(false);


        // A repeat tap only restores the default dress sprite. The dress stays shown because of
        // the lines above.
        if (DressClickNum == DressNum)
        {
            DressNum = 20;
            CharDress.GetComponent<SpriteRenderer>().sprite = CharDressDlftImg;
            for (int i = 0; i < 10; i++)
            {
                DressBtns[i].GetComponent<Image>().sprite = DressNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            DressPartical.Play();
            CharDress.SetActive(true);
            DressNum = DressClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == DressClickNum)
                {
                    DressBtns[i].GetComponent<Image>().sprite = DressActiveImg[i];
                }
                else
                {
                    DressBtns[i].GetComponent<Image>().sprite = DressNormalImg[i];
                }
            }
            CharDress.GetComponent<SpriteRenderer>().sprite = CharDressImg[DressClickNum];
        }
        
    }
    public void SidePanelTopClick(int TopClickNum)
    {
        // Shows the top and bottom together and hides the dress. The dress, top and bottom sprites
        // are not touched when hidden, so switching back shows each one's last sprite.
        CharDress.gameObject.SetActive(false);
        CharTop.gameObject.SetActive(true);
        CharBottom.gameObject.SetActive(true);
        // Uses the same select-or-clear toggle, tracked by TopNum independently of DressNum and
        // BottomNum.
        if (TopClickNum == TopNum)
        {
            TopNum = 20;
            CharTop.GetComponent<SpriteRenderer>().sprite = CharTopDlftImg;
            for (int i = 0; i < 10; i++)
            {
                TopBtns[i].GetComponent<Image>().sprite = TopNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            TopPartical.Play();
            CharTop.SetActive(true);
            TopNum = TopClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == TopClickNum)
                {
                    TopBtns[i].GetComponent<Image>().sprite = TopActiveImg[i];
                }
                else
                {
                    TopBtns[i].GetComponent<Image>().sprite = TopNormalImg[i];
                }
            }
            CharTop.GetComponent<SpriteRenderer>().sprite = CharTopImg[TopClickNum];
        }
    }
    public void SidePanelBottomClick(int BottomClickNum)
    {
        // Does the same swap as SidePanelTopClick, so choosing either separate also brings back
        // the other's last sprite.
        CharDress.gameObject.SetActive(false);
        CharTop.gameObject.SetActive(true);
        CharBottom.gameObject.SetActive(true);
        // Clearing the bottom restores only CharBottomDlftImg; the top's selection is not
        // affected.
        if (BottomClickNum == BottomNum)
        {
            BottomNum = 20;
            CharBottom.GetComponent<SpriteRenderer>().sprite = CharBottomDlftImg;
            for (int i = 0; i < 10; i++)
            {
                BottomBtns[i].GetComponent<Image>().sprite = BottomNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            BottomPartical.Play();
            CharBottom.SetActive(true);
            BottomNum = BottomClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == BottomClickNum)
                {
                    BottomBtns[i].GetComponent<Image>().sprite = BottomActiveImg[i];
                }
                else
                {
                    BottomBtns[i].GetComponent<Image>().sprite = BottomNormalImg[i];
                }
            }
            CharBottom.GetComponent<SpriteRenderer>().sprite = CharBottomImg[BottomClickNum];
        }
    }
    public void SidePanelBracelateClick(int BracelateClickNum)
    {

        // A repeat tap swaps in the default sprite but leaves CharBracelate active. Only a new
        // choice calls SetActive(true).
        if (BracelateClickNum == BracelateNum)
        {
            BracelateNum = 20;
            CharBracelate.GetComponent<SpriteRenderer>().sprite = CharBracelateDlftImg;
            for (int i = 0; i < 10; i++)
            {
                BracelateBtns[i].GetComponent<Image>().sprite = BracelateNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            BracelatePartical.Play();
            CharBracelate.SetActive(true);
            BracelateNum = BracelateClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == BracelateClickNum)
                {
                    BracelateBtns[i].GetComponent<Image>().sprite = BracelateActiveImg[i];
                }
                else
                {
                    BracelateBtns[i].GetComponent<Image>().sprite = BracelateNormalImg[i];
                }
            }
            CharBracelate.GetComponent<SpriteRenderer>().sprite = CharBracelateImg[BracelateClickNum];
        }
    }
    public void SidePanelStockingClick(int StockingClickNum)
    {

        // Uses the same toggle for stockings: a new choice activates CharStocking and a repeat tap
        // restores the default sprite.
        if (StockingClickNum == StockingNum)
        {
            StockingNum = 20;
            CharStocking.GetComponent<SpriteRenderer>().sprite = CharStockingDlftImg;
            for (int i = 0; i < 10; i++)
            {
                StockingBtns[i].GetComponent<Image>().sprite = StockingNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            StockingPartical.Play();
            CharStocking.SetActive(true);
            StockingNum = StockingClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == StockingClickNum)
                {
                    StockingBtns[i].GetComponent<Image>().sprite = StockingActiveImg[i];
                }
                else
                {
                    StockingBtns[i].GetComponent<Image>().sprite = StockingNormalImg[i];
                }
            }
            CharStocking.GetComponent<SpriteRenderer>().sprite = CharStockingImg[StockingClickNum];
        }
    }
    public void SidePanelScarfClick(int ScarfClickNum)
    {
        // Uses the same toggle for the scarf, with CharScarf activated on every new choice.
        if (ScarfClickNum == ScarfNum)
        {
            ScarfNum = 20;
            CharScarf.GetComponent<SpriteRenderer>().sprite = CharScarfDlftImg;
            for (int i = 0; i < 10; i++)
            {
                ScarfBtns[i].GetComponent<Image>().sprite = ScarfNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            ScarfPartical.Play();
            CharScarf.SetActive(true);
            ScarfNum = ScarfClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == ScarfClickNum)
                {
                    ScarfBtns[i].GetComponent<Image>().sprite = ScarfActiveImg[i];
                }
                else
                {
                    ScarfBtns[i].GetComponent<Image>().sprite = ScarfNormalImg[i];
                }
            }
            CharScarf.GetComponent<SpriteRenderer>().sprite = CharScarfImg[ScarfClickNum];
        }
    }
    public void SidePanelBagClick(int BagClickNum)
    {

        // Uses the same toggle for the bag. Clearing leaves the bag object active and shows
        // CharBagDlftImg.
        if (BagClickNum == BagNum)
        {
            BagNum = 20;
            CharBag.GetComponent<SpriteRenderer>().sprite = CharBagDlftImg;
            for (int i = 0; i < 10; i++)
            {
                BagBtns[i].GetComponent<Image>().sprite = BagNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            BagPartical.Play();
            CharBag.SetActive(true);
            BagNum = BagClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == BagClickNum)
                {
                    BagBtns[i].GetComponent<Image>().sprite = BagActiveImg[i];
                }
                else
                {
                    BagBtns[i].GetComponent<Image>().sprite = BagNormalImg[i];
                }
            }
            CharBag.GetComponent<SpriteRenderer>().sprite = CharBagImg[BagClickNum];
        }
    }
    public void SidePanelShoesClick(int ShoesClickNum)
    {

        // Shoes follow the toggle but never change CharShoes' active state; only its sprite
        // changes.
        if (ShoesClickNum == ShoesNum)
        {
            ShoesNum = 20;
            CharShoes.GetComponent<SpriteRenderer>().sprite = CharShoesDlftImg;
            for (int i = 0; i < 10; i++)
            {
                ShoesBtns[i].GetComponent<Image>().sprite = ShoesNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            ShoesPartical.Play();
            ShoesNum = ShoesClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == ShoesClickNum)
                {
                    ShoesBtns[i].GetComponent<Image>().sprite = ShoesActiveImg[i];
                }
                else
                {
                    ShoesBtns[i].GetComponent<Image>().sprite = ShoesNormalImg[i];
                }
            }
            CharShoes.GetComponent<SpriteRenderer>().sprite = CharShoesImg[ShoesClickNum];
        }
        
    }
    public void SidePanelSpecsClick(int SpecsClickNum)
    {
        // Uses the same toggle for glasses. A new choice activates CharSpecs, and a repeat tap
        // restores CharSpecsDlftImg.
        if (SpecsClickNum == SpecsNum)
        {
            SpecsNum = 20;
            CharSpecs.GetComponent<SpriteRenderer>().sprite = CharSpecsDlftImg;
            for (int i = 0; i < 10; i++)
            {
                SpecsBtns[i].GetComponent<Image>().sprite = SpecsNormalImg[i];

            }
        }
        else
        {
            SoundManager._instance.SidePanelBtnClick();
            SpecsPartical.Play();
            CharSpecs.SetActive(true);
            SpecsNum = SpecsClickNum;
            for (int i = 0; i < 10; i++)
            {
                if (i == SpecsClickNum)
                {
                    SpecsBtns[i].GetComponent<Image>().sprite = SpecsActiveImg[i];
                }
                else
                {
                    SpecsBtns[i].GetComponent<Image>().sprite = SpecsNormalImg[i];
                }
            }
            CharSpecs.GetComponent<SpriteRenderer>().sprite = CharSpecsImg[SpecsClickNum];
        }
    }
    public void SidePanelBackGroundClick(int BackGroundClickNum)
    {

        // There is no toggle here: tapping the current background again plays the sound and
        // reapplies the same sprite.
        SoundManager._instance.SidePanelBtnClick();
        // Stored in the static field, which stays set across scene loads because Start does not
        // reset it.
        BackGroundNum = BackGroundClickNum;
        for (int i = 0; i < 4; i++)
        {
            if (i == BackGroundClickNum)
            {
                BackGroundBtns[i].GetComponent<Image>().sprite = BackGroundActiveImg[i];
            }
            else
            {
                BackGroundBtns[i].GetComponent<Image>().sprite = BackGroundNormalImg[i];
            }
        }
        // Unlike the character parts, the background is a UI Image. For example, tapping 1 shows
        // CharBackGroundImg[1].
        CharBackGround.GetComponent<Image>().sprite = CharBackGroundImg[BackGroundClickNum];
    }

}
