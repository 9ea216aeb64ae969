using UnityEngine;

public class AudioSearch : MonoBehaviour
{
    public AudioSource BGM;
    public static AudioSearch instance;
    // Start is called before the first frame update
    void Start()
    {
        // Set in Start, so another script's Awake or earlier Start may still find instance null.
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void ChangeBGM(AudioClip music)
    {
        BGM.Stop();
        BGM.clip = music;
        BGM.Play();
    }
}
