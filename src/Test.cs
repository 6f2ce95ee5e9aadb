/*
 * Sends each pointer click to the UnityEvent for its mouse button, and the listeners Start adds
 * write that button's name into the first child's Text.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class Test : MonoBehaviour, IPointerClickHandler
{
    public UnityEvent leftClick;
    public UnityEvent middleClick;
    public UnityEvent rightClick;
    public Text text;



    void Start()
    {
        // These are added alongside any listeners bound in the inspector.
        leftClick.AddListener(ButtonLeftClick);
        rightClick.AddListener(ButtonRightClick);
        middleClick.AddListener(ButtonMiddleClick);

        // Replaces any Text assigned in the inspector with the first child's.
        text = transform.GetChild(0).GetComponent<Text>();
    }

    /// <summary>
    /// Other buttons invoke nothing.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            leftClick.Invoke();
        }
        else if (eventData.button == PointerEventData.InputButton.Right)
        {
            rightClick.Invoke();
        }
        else if (eventData.button == PointerEventData.InputButton.Middle)
        {
            middleClick.Invoke();
        }


    }

    void ButtonLeftClick()
    {
        text.text = "左键";
    }

    void ButtonRightClick()
    {
        text.text = "右键";
    }

    void ButtonMiddleClick()
    {
        text.text = "中键";
    }
}
