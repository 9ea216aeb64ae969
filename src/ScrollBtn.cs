/*
 * Forwards a pointer press on this button to scrollerRectScript, which keeps scrolling until the
 * mouse is released. If both flags are set, both calls are made.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class ScrollBtn : MonoBehaviour,IPointerDownHandler
{
    [SerializeField] scrollerRectScript _scrollerRect;
    [SerializeField] bool isDownPress;
    [SerializeField] bool isUpPress;

    public void OnPointerDown(PointerEventData eventData)
    {
       
        if(isDownPress)
        {
            _scrollerRect.isButtonDownPress();
        }
        if(isUpPress)
        {
            _scrollerRect.isButtonUpPress();
        }
        
    }
   
}
