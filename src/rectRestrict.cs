using UnityEngine;

public class rectRestrict : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Zeroes the horizontal offsets every frame, which pins the left and right edges to the
        // anchors. The vertical offsets are kept.
        gameObject.GetComponent<RectTransform>().offsetMin = new Vector2(0, GetComponent<RectTransform>().offsetMin.y);
        gameObject.GetComponent<RectTransform>().offsetMax = new Vector2(0, GetComponent<RectTransform>().offsetMax.y);
    }
}
