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
        for (int childCount = 0; childCount < extraOneObject.Length; childCount++)
        {

            extraOneObject[childCount].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the listed objects and their children, and calls spriteChanges._instance.unselectImage
    /// once per entry, so that instance must exist.
    /// </summary>
    public void closeExtra()
    {
        for (int childCount = 0; childCount < extraOneObject.Length; childCount++)
        {
            extraOneObject[childCount].gameObject.SetActive(false);
            for (int i = 0; i < extraOneObject[childCount].transform.childCount; i++)
            {
                extraOneObject[childCount].transform.GetChild(i).gameObject.SetActive(false);
            }
            spriteChanges._instance.unselectImage();
           
        }
    }
}
