/*
 * Scrolls the sibling ScrollRect while a ScrollBtn is held. A press sets mouseDown and a direction
 * flag. Update then moves both normalized positions by 0.01 each frame until the frame the left
 * mouse button is released.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class scrollerRectScript : MonoBehaviour 
{
    ScrollRect _scrollRect;
    bool mouseDown;
    bool buttonDown, buttonUp;
    void Start()
    {
       _scrollRect = GetComponent<ScrollRect>();
    }

    void Update()
    {
        if(mouseDown)
        {
            // Down wins if both flags are set. The step is per frame, so at 60 fps the full 0 to 1
            // range takes about 1.7 s.
            if(buttonDown)
            {
                scrollDown();
            }
            else if(buttonUp)
            {
                scrollUp();
            }
        }
    }
    public void isButtonDownPress()
    {
        mouseDown = true;
        buttonDown = true;
    }
    public void isButtonUpPress()
    {
        mouseDown = true;
        buttonUp = true;
    }

    void scrollDown()
    {
        if(Input.GetMouseButtonUp(0))
        {
            mouseDown = false;
            buttonDown = false;
        }
        else {
            _scrollRect.horizontalNormalizedPosition -= 0.01f;
            _scrollRect.verticalNormalizedPosition -= 0.01f;
        }
    }
    void scrollUp()
    {
        Debug.Log("working");
        if(Input.GetMouseButtonUp(0))
        {
            mouseDown = false;
            buttonUp = false;
        }
        else {
            _scrollRect.horizontalNormalizedPosition += 0.01f;
            _scrollRect.verticalNormalizedPosition += 0.01f;
        }
    }
}
