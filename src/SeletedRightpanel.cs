using UnityEngine;

/// <summary>
/// dest relays the end of a right-panel item's animations here; each one removes the object it
/// names.
/// </summary>
public class SeletedRightpanel : MonoBehaviour
{
    public static SeletedRightpanel instance;
    public GameObject rightPanelObject, demoObject, lipDemo, shadowDemo;

    void Awake()
    {
        instance = this;
    }

    public void removeObject()
    {
        Destroy(rightPanelObject);
    }
    public void removObj()
    {
        Destroy(demoObject);
    }
    public void LipDemoDestroy()
    {
        Destroy(lipDemo);
    }
    public void shadowDestroy()
    {
        Destroy(shadowDemo);
    }
}
