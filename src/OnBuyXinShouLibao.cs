/*
 * Shows the pack panel at the origin and hides it by moving it to y = 6000.
 */
using UnityEngine;

public class OnBuyXinShouLibao : MonoBehaviour {
	public UIPanel pXinshouLibao;

	public void OnBuyXinShouLiBao()
	{

		pXinshouLibao.transform.localPosition = new Vector3(0,0,0);
	}
	public void OnCloseXinShouLibao()
	{
		pXinshouLibao.transform.localPosition = new Vector3(0,6000,0);
	}
}
