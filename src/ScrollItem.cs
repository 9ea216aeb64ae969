/*
 * Lets a gallery item remove its own GameObject immediately, within the same frame.
 */
using UnityEngine;

public class ScrollItem : MonoBehaviour
{
    public DynamicScrollView dynamicScrollView;
    void OnEnable()
    {
        
    }

  
    public void OnRemoveMe()
    {
        DestroyImmediate(this.gameObject);
    }
}
