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
        Vector3 mousePoS = Input.mousePosition;
        // The converted point sits 10 units in front of the main camera.
        mousePoS.z = 10f;
        
        mousePoS = Camera.main.ScreenToWorldPoint(mousePoS);
        GameObject maskObj = Instantiate(maskPrefeb, mousePoS, Quaternion.identity);
       
        // Parenting after spawning keeps the mask at its world position.
        maskObj.transform.parent = gameObject.transform;
    }
}
