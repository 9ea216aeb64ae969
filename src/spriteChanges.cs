using UnityEngine;
using UnityEngine.UI;

public class spriteChanges : MonoBehaviour
{
    public static spriteChanges _instance;
    public Button[] btnImages;
    public Sprite[] unSelected;

    void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// Gives every button its unselected sprite, at the same index.
    /// </summary>
    public void unselectImage()
    {
        for (int i = 0; i < btnImages.Length; i++)
        {
            btnImages[i].GetComponent<Image>().sprite = unSelected[i];
        }
    }
}
