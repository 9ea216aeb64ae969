/*
 * Switches a set of extra objects after a 0.1 s delay, each through its own coroutine:
 * SetExtraObject leaves only the entry at number active, and unsetExtraObject hides them all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExtraObjectScript : MonoBehaviour
{
    public GameObject[] ExtraObject;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void SetExtraObject(int number)
    {
        StartCoroutine(SetObjNow(number));
    }
    public void unsetExtraObject()
    {
        StartCoroutine(UnSetObjNow());
    }
    IEnumerator SetObjNow(int number)
    {
        yield return new WaitForSeconds(0.1f);
        for (int i = 0; i < ExtraObject.Length; i++)
        {
            ExtraObject[i].SetActive(false);
            // This runs on every pass, so once the loop ends only index number is active. number
            // must be a valid index into ExtraObject.
            ExtraObject[number].SetActive(true);
        }
    }
    IEnumerator UnSetObjNow()
    {
        yield return new WaitForSeconds(0.1f);
        for (int i = 0; i < ExtraObject.Length; i++)
        {
            ExtraObject[i].SetActive(false);
        }
    }
}
