/*
 * Registers itself in Scripts.setupMatchPanel on Awake and does nothing else.
 */
using UnityEngine;

public class SetupMatchPanel : MonoBehaviour
{
	private void Awake()
	{
		Scripts.setupMatchPanel = this;
	}
}
