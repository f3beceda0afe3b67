/*
 * Forwards trigger enter and stay events from the hook's collider to the Fortune component on its
 * parent.
 */
using UnityEngine;

public class Hook : MonoBehaviour
	{
		private Fortune fortune;
		void Start()
		{
		fortune = transform.parent.gameObject.GetComponent<Fortune>();
		}

		private void OnTriggerEnter(Collider info)
			{
			fortune.OnColliderEnter(info);
			}
		private void OnTriggerStay(Collider info)
			{
			fortune.OnColliderStay(info);
		}
	}
