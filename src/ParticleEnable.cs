/*
 * Moves and replays a particle effect in response to UI events. OnPointerEnter places the effect
 * at the pointer. nameofGame picks a tagged destination, and movePatrticleSystem jumps the effect
 * to a source, tweens it there with DOTween and turns its first child back on partway through the
 * move.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
public class ParticleEnable : MonoBehaviour,IPointerEnterHandler
{
    GameObject[] partGame;
    public GameObject particles;
    public float speed;
    GameObject destination;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void enableParticle(string part)
    {
         partGame = GameObject.FindGameObjectsWithTag(part);
        for (int i = 0; i < partGame.Length; i++)
        {
            // Turning the first child off and then on in the same call makes an already active
            // child run its disable and enable callbacks again. Every object with the given tag is
            // handled.
            partGame[i].transform.GetChild(0).gameObject.SetActive(false);
           
            partGame[i].transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        particles.transform.position =Camera.main.ScreenToWorldPoint(Input.mousePosition);
        particles.transform.position = new Vector3(particles.transform.position.x, particles.transform.position.y, 0);
        
        Debug.Log("..............");
    }
    public void nameofGame(string name)
    {
        destination = GameObject.FindGameObjectWithTag(name);
       
    }
    /// <summary>
    /// nameofGame must run first so that destination is set. KillAll stops every DOTween tween in
    /// the app, not only this move.
    /// </summary>
    public void movePatrticleSystem(Transform source)
    {
        DOTween.KillAll();
        particles.transform.position = source.transform.position;
        particles.transform.position = new Vector3(particles.transform.position.x, particles.transform.position.y,0);

        // Cancels any SubPart still pending from an earlier call, so it cannot re-enable the child
        // during this move.
        StopAllCoroutines();
        particles.SetActive(false);
        particles.transform.GetChild(0).gameObject.SetActive(false);
        particles.SetActive(true);
        var target = destination.transform.TransformPoint(Vector3.zero);
        particles.transform.DOMove(new Vector3(target.x, target.y, 0), 0.2f);
         // The child comes back after 0.1 s, halfway through the 0.2 s tween.
         StartCoroutine(SubPart());
    }

    IEnumerator SubPart()
    {
        yield return new WaitForSeconds(0.1f);
        particles.transform.GetChild(0).gameObject.SetActive(true);

    }
}
