/*
 * Plays a scale-up animation on a Player-tagged collider while it overlaps this Scale-tagged
 * trigger, and a normal-scale animation when it leaves. The Player needs an Animator.
 */
using UnityEngine;
public class ScaleEffect : MonoBehaviour
{
    public static Vector3 NormalScale = new Vector3(1,1,1);
    public static Vector3 FishScale = new Vector3(1.2f,1.2f,1.2f);
    void Start()
    {
        
    }
    void Update()
    {

    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (this.CompareTag("Scale")&& collision.CompareTag("Player"))
        {
            collision.GetComponent<Animator>().Play("CharFishScale");
       
        }
        

    }
    public void OnTriggerStay2D(Collider2D collision)
    {
        // Stay repeats the Play call on each physics step, so the enlarged state is requested
        // again while the overlap lasts.
        if (this.CompareTag("Scale") && collision.CompareTag("Player"))
        {
            collision.GetComponent<Animator>().Play("CharFishScale");

        }


    }

    public void OnTriggerExit2D(Collider2D collision)
    {
        if (this.CompareTag("Scale")&& collision.CompareTag("Player"))
        {
            collision.GetComponent<Animator>().Play("CharNormalScale");
        }
    }
}
