// Replacement for 2D Toolkit's button, written from the game scripts' calls; not 2D Toolkit's code.
// Pressed while enabled, it sends its ActionDown message to targetObject.
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
    public Camera viewCamera;
    public GameObject targetObject;
    public string ActionDown;

    void OnMouseDown()
    {
        if (enabled && targetObject && !string.IsNullOrEmpty(ActionDown)) targetObject.SendMessage(ActionDown);
    }
}
