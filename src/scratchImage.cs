using UnityEngine;
using UnityEngine.UI;

public class scratchImage : MonoBehaviour
{
    public GameObject maskPrefeb;
    public bool isPressed;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void maskremve()
    {
        Vector3 mousePos = Input.mousePosition;
        // The converted point sits 10 units in front of the main camera.
        mousePos.z = 10f;
        
        mousePos = Camera.main.ScreenToWorldPoint(mousePos);
        GameObject maskObj = Instantiate(maskPrefeb, mousePos, Quaternion.identity);
       
        // Parenting after spawning keeps the mask at its world position.
        maskObj.transform.parent = gameObject.transform;
    }
}
