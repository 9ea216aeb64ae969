using UnityEngine;

public class ExraObjectOn : MonoBehaviour
{
    public GameObject[] extraOneObject;

    /// <summary>
    /// Shows every object in extraOneObject, so every entry must be assigned.
    /// </summary>
    public void openExtra()
    {
        Debug.Log("open images");
        for (int i = 0; i < extraOneObject.Length; i++)
        {

            extraOneObject[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the listed objects and their children, and calls spriteChanges._instance.unselectImage
    /// once per entry, so that instance must exist.
    /// </summary>
    public void closeExtra()
    {
        for (int i = 0; i < extraOneObject.Length; i++)
        {
            extraOneObject[i].gameObject.SetActive(false);
            for (int j = 0; j < extraOneObject[i].transform.childCount; j++)
            {
                extraOneObject[i].transform.GetChild(j).gameObject.SetActive(false);
            }
            spriteChanges._instance.unselectImage();
           
        }
    }
}
