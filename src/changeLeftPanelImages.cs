/*
 * On click, gives the button whose name matches the clicked object the sprite at the same index in
 * unSelected, so the two arrays must be parallel.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class changeLeftPanelImages : MonoBehaviour
{
    public Button[] btnImages;
    public Sprite[] unSelected;
  
    public void changeImages()
    {
        name = EventSystem.current.currentSelectedGameObject.name;

        for (int i = 0; i < btnImages.Length; i++)
        {
            if (btnImages[i].name == name)
            {
                btnImages[i].GetComponent<Image>().sprite = unSelected[i];
            }
        }
    }
}
