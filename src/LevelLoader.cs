using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;
public class LevelLoader : MonoBehaviour
{
    public GameObject loadingScene;
    public Image Slider;
    void Start()
    {
        loadingScene.SetActive(false);
    }

   
    public void LoadLevel()
    {

        // The coroutine waits 0.1 s first, so the loading panel shows before the load begins.
        StartCoroutine(loadScreen());
        loadingScene.SetActive(true);
    }
    IEnumerator loadScreen()
    {
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(LoadYourAsyncScene());
    }

    IEnumerator LoadYourAsyncScene()
    {
        // The Application loads the Scene in the background at the same time as the current Scene.
        string sceneName = PlayerPrefs.GetString("girl");
        // The scene named by the girl key from HomeManager.selectGirl is loaded, so a scene with
        // that name must be in the build.
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(sceneName);

        //Wait until the last operation fully loads to return anything
        while (!asyncLoad.isDone)
        {
            loadingScene.SetActive(true);
            Debug.Log("progress" + asyncLoad.progress);
            // Progress holds at 0.9 until activation, so dividing maps 0 to 0.9 onto a full bar.
            // For example, 0.45 gives 0.5.
            float progress = Mathf.Clamp01(asyncLoad.progress / .9f);
            Slider.fillAmount = progress;

            yield return null;
        }

    }
    
}
