// Stand-in for NGUI's UIWidget (the NGUI interface library can't be had here): an alpha.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
}
