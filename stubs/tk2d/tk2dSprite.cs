// Replacement for 2D Toolkit's sprite: only the colour the game scripts set. Not 2D Toolkit's code.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public Color color = Color.white;
}
