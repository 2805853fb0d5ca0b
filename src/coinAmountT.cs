/*
 * Shows the stored CoinsValT coin count on this object's label, refreshing every physics step.
 */
using UnityEngine;





public class coinAmountT : MonoBehaviour 
{
	public UILabel coins;

	void Start () 
	{
		coins = gameObject.GetComponent<UILabel>();
	}
	void FixedUpdate () 
	{
		coins.text = PlayerPrefs.GetInt("CoinsValT").ToString();
	}
}
