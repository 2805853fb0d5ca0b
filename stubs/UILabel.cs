// Stand-in for NGUI's UILabel, which can't be had here: a component that keeps its text; nothing
// is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}
