/*
 * Shows its sprite on its image at start, and forwards selection of itself to
 * PurchaseManager.Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemInfo : MonoBehaviour 
{
	public Sprite characterSprite;
	public Image characterImage;
	public GameObject locker;
	// Use this for initialization
	void Start () 
	{
		characterImage.sprite = characterSprite;
	}
	
	public void Select () 
	{
		PurchaseManager.Instance.Select (this);
	}
}
