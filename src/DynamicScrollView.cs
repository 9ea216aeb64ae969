/*
 * Builds a thumbnail gallery from the image files at the top level of the app's persistent data
 * folder. GetFile asks GetFilesFrom for jpg, jpeg and png paths and instantiates one preview per
 * path under the grid. Each preview gets a sprite loaded through IMG2Sprite.inst and the full path
 * as text, and the scroll content is resized after each one. Width is sized for two items per
 * column, so it grows by one column for every two items.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
public class DynamicScrollView : MonoBehaviour
{
    public GameObject previewprefeb;
    public GridLayoutGroup gridLayout;
    public RectTransform scrollContent;
    void Start()
    {
       scrollContent.transform.position = new Vector3(0, 0, transform.position.z);
        GetFile();
    }
    public void SetContentHeight()
    {
        var childCount = gridLayout.transform.childCount;
        // Rounds up, so 5 children give (5+1)/2 = 3 rows.
        var rows = (childCount+1) / 2;
        var height = rows * gridLayout.cellSize.y;
        scrollContent.sizeDelta = new Vector2(0, height);
    }
    public void SetContentWidth()
    {
        // Both branches give ceil(count/2) columns of cell width plus spacing. For example, 4
        // children give 2 columns and 5 give 5/2 + 1 = 3. The local position is reset to zero each
        // time.
        if(gridLayout.transform.childCount%2==0)
        {
            var childCount = gridLayout.transform.childCount;
            var columns = childCount / 2;
            var width1 = columns * gridLayout.cellSize.x + columns * gridLayout.spacing.x;
            scrollContent.sizeDelta = new Vector2(width1, 0);
            scrollContent.GetComponent<RectTransform>().localPosition = Vector3.zero;
             return;
        }
          var childCount1 = gridLayout.transform.childCount;
        var columns1 = childCount1 / 2;
          var width = (columns1+1) * gridLayout.cellSize.x + (columns1+1) * gridLayout.spacing.x;
          scrollContent.sizeDelta = new Vector2(width, 0);
            scrollContent.GetComponent<RectTransform>().localPosition = Vector3.zero;

    }
    
     public void GetFile()
    {
        var folderpath = Path.Combine(Application.persistentDataPath,"");
        Debug.Log(folderpath + "..................");
        var ext = new string[] {"jpg","jpeg","png"};
        foreach (var file in GetFilesFrom(folderpath, ext, false))
        {
            Debug.Log("variable" + file);
            var instobj = Instantiate(previewprefeb,gridLayout.transform );
            
            Debug.Log("...." + Path.GetFileName(file));

            
            Debug.Log(file);
            
            // IMG2Sprite.inst is set in that component's Awake, so an IMG2Sprite must exist in the
            // scene. A file that fails to decode leaves the Image with a null sprite.
            instobj.transform.GetChild(2).GetComponent<Image>().sprite = IMG2Sprite.inst.LoadNewSprite(file, 100);
            instobj.transform.GetChild(4).gameObject.GetComponent<Text>().text = file;
            SetContentWidth();

        }
    }
     public static string[] GetFilesFrom(string searchFolder, string[] filters, bool isRecursive)
   {
       var filesFound = new List<string>();
       var searchOption = isRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
       foreach (var filter in filters)
       {
           // Runs one directory query per filter and appends the results in filter order. A
           // missing folder makes Directory.GetFiles throw.
           filesFound.AddRange(Directory.GetFiles(searchFolder, string.Format("*.{0}", filter), searchOption));
       }
       return filesFound.ToArray();
   }

}
