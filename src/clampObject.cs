using UnityEngine;

public class clampObject : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Keeps local y between 0 and 540, both at start and every frame, while x and z pass
        // through. For example, 600 becomes 540 and -20 becomes 0.
        Vector3 v3Pos = GetComponent<RectTransform>().localPosition;
        v3Pos.y = Mathf.Clamp(GetComponent<RectTransform>().localPosition.y, 0, 540);
        GetComponent<RectTransform>().localPosition = v3Pos;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 v3Pos = GetComponent<RectTransform>().localPosition;
        v3Pos.y = Mathf.Clamp(GetComponent<RectTransform>().localPosition.y, 0, 540);
        GetComponent<RectTransform>().localPosition = v3Pos;
    }
    
}
