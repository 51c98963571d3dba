/*
 * A gamepad test screen that logs which control was pressed. On enable, it creates the default
 * bindings and, if PlayerPrefs holds a "Bindings" entry, loads the saved bindings over them.
 * SaveBindings writes them back under the same key. The per-frame checks read the shared
 * PlayerBindings instance, not playerActions.
 */
using UnityEngine;
using InControl;
using BindingsExample;

public class TestGamePadMain : MonoBehaviour {

    PlayerActions playerActions;

    /// <summary>
    /// Serialized bindings text, as produced by Save and stored in PlayerPrefs.
    /// </summary>
    string saveData;

    void OnEnable()
    {
        playerActions = PlayerActions.CreateWithDefaultBindings();

        // The bindings must exist before saved data can be loaded onto them.
        LoadBindings();
    }

    void SaveBindings()
    {
        saveData = playerActions.Save();
        PlayerPrefs.SetString("Bindings", saveData);
    }

    void LoadBindings()
    {
        // With no saved entry, the default bindings stay in place.
        if (PlayerPrefs.HasKey("Bindings"))
        {
            saveData = PlayerPrefs.GetString("Bindings");
            playerActions.Load(saveData);
        }
    }

    public void Start()
    {
        // Logs once, at start, the name of the device InControl treats as active.
        Debug.Log("### Device : " + InputManager.ActiveDevice.Name);
    }

    public void Update()
    {
        // This is an else-if chain, so at most one control is logged per frame. If A and B go down
        // in the same frame, only "button A" appears. WasPressed is true only on the frame a
        // control becomes pressed, so holding it does not repeat the log.
        if (PlayerBindings.Instance.bindings.A.WasPressed)
        {
            Debug.Log("button A");
        }
        else if (PlayerBindings.Instance.bindings.B.WasPressed)
        {
            Debug.Log("button B");
        }
        else if (PlayerBindings.Instance.bindings.X.WasPressed)
        {
            Debug.Log("button X");
        }
        else if (PlayerBindings.Instance.bindings.Y.WasPressed)
        {
            Debug.Log("button Y");
        }
        else if (PlayerBindings.Instance.bindings.move.Up.WasPressed)
        {
            Debug.Log("Up");
        }
        else if (PlayerBindings.Instance.bindings.move.Down.WasPressed)
        {
            Debug.Log("Down");
        }
        else if (PlayerBindings.Instance.bindings.move.Left.WasPressed)
        {
            Debug.Log("left");
        }
        else if (PlayerBindings.Instance.bindings.move.Right.WasPressed)
        {
            Debug.Log("right");
        }
        else if (PlayerBindings.Instance.bindings.rightMove.Up.WasPressed)
        {
            Debug.Log("rightMove Up");
        }
        else if (PlayerBindings.Instance.bindings.rightMove.Down.WasPressed)
        {
            Debug.Log("rightMove Down");
        }
        else if (PlayerBindings.Instance.bindings.rightMove.Left.WasPressed)
        {
            Debug.Log("rightMove left");
        }
        else if (PlayerBindings.Instance.bindings.rightMove.Right.WasPressed)
        {
            Debug.Log("rightMove right");
        }
        else if (PlayerBindings.Instance.bindings.leftBumper.WasPressed)
        {
            Debug.Log("bumperLeft");
        }
        else if (PlayerBindings.Instance.bindings.rightBumper.WasPressed)
        {
            Debug.Log("bumperRight");
        }
        else if (PlayerBindings.Instance.bindings.leftTrigger.WasPressed)
        {
            Debug.Log("leftTrigger");
        }
        else if (PlayerBindings.Instance.bindings.rightTrigger.WasPressed)
        {
            Debug.Log("rightTrigger");
        }

        
    }

}
