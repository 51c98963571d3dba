/*
 * Button handlers for a help window's paginator. Next and Previous play a click sound and forward
 * to the parent HelpWindow, and Close forwards without sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpWindowButton : MonoBehaviour
{

    public GameObject paginatorContainer;

    public Text paginator;

    public Image blur;

    public GameObject previousButton;
    public GameObject nextButton;
    public GameObject passButton;

    void Start()
    {
        // With no previous window, the previous button is found by child path and made
        // non-interactive.
        if (GetComponentInParent<HelpWindow>().previousWindow == null)
        {
            transform.Find("paginatorContainer").Find("previousButton").GetComponent<Button>().interactable = false;

        }
    }

    /// <summary>
    /// Pushes one flag into the TutoButton on each of the three assigned buttons.
    /// </summary>
    public void setNotInOverlay(bool notInOverlay)
    {
        previousButton.GetComponent<TutoButton>().notInOverlay = notInOverlay;
        nextButton.GetComponent<TutoButton>().notInOverlay = notInOverlay;
        passButton.GetComponent<TutoButton>().notInOverlay = notInOverlay;
    }


    public void OnMouseUp()
    {
        Debug.Log("on mouse up");
        Next();
    }

    public void Next()
    {
        SoundHelper.Instance.play("button_click");
        GetComponentInParent<HelpWindow>().next();
    }

    public void Previous()
    {
        SoundHelper.Instance.play("button_click");
        GetComponentInParent<HelpWindow>().previous();
    }

    public void Close()
    {
        GetComponentInParent<HelpWindow>().close();
    }

}
