using UnityEngine;

public class ToolCollide : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Hides the parent of the BlushTool collider, not the collider itself, so that collider needs
    /// a parent.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("BlushTool"))
        {
            collision.transform.parent.gameObject.SetActive(false);
            
        }
    }
}
