/*
 * Scrolls a vertical list of five items. Each counted drag event moves pl up or down 10 units. On
 * press, the item within 100 units of y 0 snaps to 0, and the others are laid out 220 units apart.
 * The bool fields carry drag state between these callbacks.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using Holoville.HOTween;

public class xiangche1 : MonoBehaviour 
{
	public GameObject pl;
	public GameObject ww1;
	public GameObject ww2;
	public GameObject ww3;
	public GameObject ww4;
	public GameObject ww5;

	private bool isTouch;
	private bool isRight;
	private bool isLeft;
	private bool isOnDrag;

	/// <summary>
	/// Only y movement beyond 0.5 per event counts, and x is ignored. Each counted event moves pl a
	/// fixed 10 units, however fast the drag.
	/// </summary>
	private void OnDrag(Vector2 delta) 
	{
		print ("yyyyyyyy" + delta.y);
		print ("xxxxxxxx" + delta.x);
		if(!isTouch)
		{
			if (delta.y > 0.5f)
			{
					pl.transform.localPosition = new Vector2(pl.transform.localPosition.x, pl.transform.localPosition.y + 10f);
					print ("shangshangshang");
					isRight = true;
					isOnDrag = true;
			}
			else if(delta.y < -0.5f)
			{
					pl.transform.localPosition = new Vector2(pl.transform.localPosition.x, pl.transform.localPosition.y - 10f);
					print ("xiaxiaxia");
					isLeft = true;
					isOnDrag = true;
			}
		}
	}

	private void OnPress()
	{
		// Each check tests the open window -100..100. The checks run in order and read positions
		// already changed by earlier ones. For example, with ww1 at 50, ww1 snaps to 0 and ww2
		// moves to -220, outside the window, so the later checks change nothing.
		if(ww1.transform.localPosition.y <100f)
		{
			if(ww1.transform.localPosition.y>-100f)
			{

				ww1.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 0);
				// Every item takes ww1's x, so all five stay in one column. The 220 spacing puts
				// ww5 at -880 when ww1 is at 0.
				ww2.transform.localPosition = new Vector2(ww1.transform.localPosition.x, -220);
				ww3.transform.localPosition = new Vector2(ww1.transform.localPosition.x, -440);
				ww4.transform.localPosition = new Vector2(ww1.transform.localPosition.x, -660);
				ww5.transform.localPosition = new Vector2(ww1.transform.localPosition.x, -880);
			}
		}
		if(ww2.transform.localPosition.y <100f)
		{
			if(ww2.transform.localPosition.y>-100f)
			{
				ww1.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 220);
				ww2.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 0 );
				ww3.transform.localPosition = new Vector2(ww1.transform.localPosition.x, -220);
				ww4.transform.localPosition = new Vector2(ww1.transform.localPosition.x, -440);
				ww5.transform.localPosition = new Vector2(ww1.transform.localPosition.x, -660);
			}
		}
		if(ww3.transform.localPosition.y <100f)
		{
			if(ww3.transform.localPosition.y>-100f)
			{
				ww1.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 440);
				ww2.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 220);
				ww3.transform.localPosition = new Vector2(ww1.transform.localPosition.x,  0);
				ww4.transform.localPosition = new Vector2(ww1.transform.localPosition.x, -220);
				ww5.transform.localPosition = new Vector2(ww1.transform.localPosition.x, -440);
			}
		}
		if(ww4.transform.localPosition.y <100f)
		{
			if(ww4.transform.localPosition.y>-100f)
			{
				ww1.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 660);
				ww2.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 440);
				ww3.transform.localPosition = new Vector2(ww1.transform.localPosition.x,  220);
				ww4.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 0);
				ww5.transform.localPosition = new Vector2(ww1.transform.localPosition.x, -220);
			}
		}
		if(ww5.transform.localPosition.y <100f)
		{
			if(ww5.transform.localPosition.y>-100f)
			{
				ww1.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 880);
				ww2.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 660);
				ww3.transform.localPosition = new Vector2(ww1.transform.localPosition.x,  440);
				ww4.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 220);
				ww5.transform.localPosition = new Vector2(ww1.transform.localPosition.x, 0);
			}
		}

		print("松手调用");

			// These flags are cleared after snapping; isOnDrag is left for OnClick to clear.
			isTouch=false;
		isLeft = false;
		isRight = false;
	}

	void Update () 
	{



	}

	private void OnClick()
	{
		print("OnClick");
	if(isOnDrag)
		{
			isOnDrag = false;
		}
	}

}
