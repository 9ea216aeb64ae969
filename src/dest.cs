using UnityEngine;

public class dest : MonoBehaviour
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
    /// These relay events to SeletedRightpanel.instance, which must already exist whenever any of
    /// them runs.
    /// </summary>
    public void destroyobject()
    {
        SeletedRightpanel.instance.removeObject();
    }
    public void destObj()
    {
        SeletedRightpanel.instance.removObj();
    }
    public void LipDest()
    {
        SeletedRightpanel.instance.LipDemoDestroy();
    }
    public void shadowObj()
    {
        SeletedRightpanel.instance.shadowDestroy();
    }
}
