/*
 * Shows the pack panel by moving it to the origin and hides it by moving it to y = 8000.
 */
using UnityEngine;

public class OnBuyJiShuLibao : MonoBehaviour {
	public UIPanel pJiShuLibao;


	public void OnBuyJiShuLiBao()
	{
		//购买礼包
		pJiShuLibao.transform.localPosition = new Vector3(0,0,0);
	}
	public void OnCloseJiShuLibao()
	{
		pJiShuLibao.transform.localPosition = new Vector3(0,8000f,0);
	}
}
