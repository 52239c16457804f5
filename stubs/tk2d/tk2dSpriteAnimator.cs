// Replacement for 2D Toolkit's sprite animator: keeps that it is playing; no frames are drawn here.
// Not 2D Toolkit's code.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool Playing { get; private set; }

    public void Play() { Playing = true; }
}
