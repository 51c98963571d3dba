using UnityEngine;
using UnityEngine.UI;

public class HelpBlur : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Needs an Image component on the same object. It is tinted with the shared blur color
        // once, at start.
        gameObject.GetComponent<Image>().color = ConstantsDR.blurColor;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnMouseUp()
    {
        Debug.Log("on mouse up");
    }
}
