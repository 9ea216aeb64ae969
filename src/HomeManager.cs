/*
 * Drives the home screen, which has a girl-selection canvas, a creation canvas with an inner image
 * panel, and an exit panel. Start clears the "creationON" flag and shows the selection canvas.
 * Update maps Escape onto these screens: it first closes the image panel if ClickAction set the
 * flag, otherwise it steps back to selection or opens the exit panel. selectGirl saves the chosen
 * name under "girl", which LevelLoader later loads as a scene name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using EasyMobile;


public class HomeManager : MonoBehaviour
{
    public Button[] btnGirls;
    public GameObject[] selectImageSprite;
    public Sprite[] normImageSprite;
    public Button btnNext;
    public Animator selectPanelAnimation;
    public static HomeManager _instance;
    public Image sfxbuttonimage,musicbuttonimage;
    // imagepickercreation button references
    public GameObject creationCanvas,creationInnerPanel,girlSelectionCanvas;
    public Image load;
    public GameObject[] allPanel;
    public GameObject exitPanel;
    void Awake()
    {
        selectPanelAnimation.Play("girl select");
    }
    void Start()
    {
        _instance = this;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        btnNext.gameObject.SetActive(false);
        girlSelectionCanvas.SetActive(true);
        // SoundManager._instance must already be assigned when this Start runs.
        SoundManager._instance.RefreshSound();
        creationCanvas.SetActive(false);
        PlayerPrefs.SetInt("creationON", 0);

    }
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            int creationOn = PlayerPrefs.GetInt("creationON", 0);
            Debug.Log("creation" + creationOn);
            // An open image panel takes priority. Escape closes it, clears the flag and keeps the
            // creation canvas showing, without touching the exit panel.
            if (creationOn == 1)
            {
                
                closeImagePanel();
                PlayerPrefs.SetInt("creationON", 0);
                creationCanvas.SetActive(true);
                return;
            }
            // Order matters here. An open exit panel is dismissed first, then an open creation
            // canvas returns to selection. From selection or any other state, Escape opens the
            // exit panel.
            if (exitPanel.activeInHierarchy)
            {
                Debug.Log("worked");
                exitPanel.SetActive(false);
                girlSelectionCanvas.SetActive(true);
            }
            else if (creationCanvas.activeInHierarchy)
            {
                creationCanvas.SetActive(false);
                girlSelectionCanvas.SetActive(true);
            }
            else if (girlSelectionCanvas.activeInHierarchy)
            {
                exitPanel.SetActive(true);

            }
            else
            {
                exitPanel.SetActive(true);
            }
        }
    }
    public void selectGirl()
    {
        // The clicked object's name is read through EventSystem and assigned to this component's
        // name before it is saved. Names other than Girl1 to Girl4 are still saved, but they hide
        // the Next button.
        name = EventSystem.current.currentSelectedGameObject.name;
        PlayerPrefs.SetString("girl",name);
        if (name.Equals("Girl1"))
        {
            for (int i = 0; i < btnGirls.Length; i++)
            {
                btnGirls[i].GetComponent<Image>().sprite = normImageSprite[i];
                selectImageSprite[i].gameObject.SetActive(false);
                // Each pass clears slot i and reactivates slot 0, so afterwards only the first
                // highlight shows. selectImageSprite and normImageSprite need at least as many
                // entries as btnGirls.
                selectImageSprite[0].gameObject.SetActive(true);
                btnNext.gameObject.SetActive(true);
            }
        }
        else if(name.Equals("Girl2"))
        {
            for (int i = 0; i < btnGirls.Length; i++)
            {
                btnGirls[i].GetComponent<Image>().sprite = normImageSprite[i];
                selectImageSprite[i].gameObject.SetActive(false);
                selectImageSprite[1].gameObject.SetActive(true);
                btnNext.gameObject.SetActive(true);
            }
        }

        else if(name.Equals("Girl3"))
        {
            for (int i = 0; i < btnGirls.Length; i++)
            {
                btnGirls[i].GetComponent<Image>().sprite = normImageSprite[i];
                selectImageSprite[i].gameObject.SetActive(false);
                selectImageSprite[2].gameObject.SetActive(true);
                btnNext.gameObject.SetActive(true);
            }
        }

        else if(name.Equals("Girl4"))
        {
            for (int i = 0; i < btnGirls.Length; i++)
            {
                btnGirls[i].GetComponent<Image>().sprite = normImageSprite[i];
                selectImageSprite[i].gameObject.SetActive(false);
                selectImageSprite[3].gameObject.SetActive(true);
                btnNext.gameObject.SetActive(true);
            }
        }

        else
        {
            for (int i = 0; i < btnGirls.Length; i++)
            {
                btnGirls[i].GetComponent<Image>().sprite = normImageSprite[i];
                btnNext.gameObject.SetActive(false);
            }
        }
        
    }

    public void MusicOnOff()
    {
       
            SoundManager._instance.musicToggler();

    }
    public void SoundOnOff()
    {
      
            SoundManager._instance.sfxToggler();

    }

    //image creation btn work
  
    public void creationCanvasOn()
    {
        creationCanvas.SetActive(true);
        girlSelectionCanvas.SetActive(false);
    }
    public void creationInnerpanelOn()
    {
        creationInnerPanel.SetActive(true);
        
    }
    public void creationCanvasOff()
    {
        creationCanvas.SetActive(false);
        girlSelectionCanvas.SetActive(true);
    }
    public void creationInnerpanelOff()
    {
        closeImagePanel();

    }

    public void create()
    {
        // Clears the flag that Update checks, so a later Escape no longer treats the image panel
        // as open.
        PlayerPrefs.SetInt("creationON", 0);
    }

    public void fillLoaderCreation()
    {

        StartCoroutine(fillLoaderCrea());

    }
    IEnumerator fillLoaderCrea()
   
    {

        yield return new WaitForSeconds(0.01f);

        creationCanvas.gameObject.SetActive(true);

        // Adds 0.01 per 0.01 s wait, so an empty bar takes about 100 steps, roughly one second or
        // longer at low frame rates. The loop body runs at least once, even if the bar is already
        // full.
        do
        {

            yield return new WaitForSeconds(0.01f);

            load.fillAmount += 0.01f;

        } while (load.fillAmount < 1);

        // allPanel needs at least two entries; the second one is hidden once the bar is full.
        allPanel[1].gameObject.SetActive(false);

    }
    public void exitNo()
    {
        exitPanel.SetActive(false);
    }
    public void exitYes()
    {
        Application.Quit();
    }
    public void closeImagePanel()
    {
        for (int i = 0; i < creationInnerPanel.transform.childCount; i++)
        {
            GameObject child = creationInnerPanel.transform.GetChild(i).gameObject;
            if (child != null)
            {
                child.SetActive(false);
            }
        }
    }

    public void adsShow()
    {
        AdManager.ShowInterstitialAd();
    }
}
