/*
 * Registers itself in Scripts.profilePanel on Awake and does nothing else.
 */
using UnityEngine;

public class ProfilePanel : MonoBehaviour
{
	private void Awake()
	{
		Scripts.profilePanel = this;
	}
}
