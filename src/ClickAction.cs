/*
 * Makes one gallery tile clickable. At start it caches the tile's thumbnail sprite and hides every
 * child of the "fullImage" panel. On click it shows those children again, sets "creationON" to 1,
 * stores the tile's file path under "creation" in PlayerPrefs and copies the thumbnail into the
 * panel's fourth child Image.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class ClickAction : MonoBehaviour, IPointerClickHandler
{
    GameObject imagePanel;
    GameObject halfImage;
    Sprite _sprite;
    GameObject[] hiddenGameObjects;
    string path;

    void Start()
    {
        imagePanel = GameObject.FindWithTag("fullImage");
        halfImage = GameObject.FindWithTag("halfImage");

        // Child 2 holds the Image and child 4 the Text that DynamicScrollView.GetFile fills, so
        // the tile prefab must keep that child order.
        _sprite = transform.GetChild(2).gameObject.GetComponent<Image>().sprite;
        for (int i = 0; i < imagePanel.transform.childCount; i++)
        {
            GameObject child = imagePanel.transform.GetChild(i).gameObject;
            if (child != null)
            {
                child.SetActive(false);
            }
        }

    }

        public void OnPointerClick(PointerEventData eventData)
        {
        Debug.Log("click are happend");
        for (int i = 0; i < imagePanel.transform.childCount; i++)
        {
            GameObject child = imagePanel.transform.GetChild(i).gameObject;
            if (child != null)
            {
                child.SetActive(true);
            }
            PlayerPrefs.SetInt("creationON",1);
        }
        path = transform.GetChild(4).gameObject.GetComponent<Text>().text;
        PlayerPrefs.SetString("creation",path);
        Debug.Log(path);
        imagePanel.transform.GetChild(3).gameObject.GetComponent<Image>().sprite =_sprite;
    }
}
