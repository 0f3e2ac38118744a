/*
 * Sets up the garage screen from the shared Player. It chooses which gift-pack sprites stay
 * visible, brings one panel on screen according to _Number, stores the panel width on Player and
 * fills the item count labels.
 */
using UnityEngine;

public class InitUI : MonoBehaviour {
	// Use this for initialization
	public UISprite _XinshouLibao;
	public UISprite _JiShuLibao;
	public UIPanel _fenqian;
	public UIPanel _Xinshou;
	public UIPanel _Jishu;
	public UILabel _danqi;
	public UILabel _daodan;
	public UIPanel Size;
	void Start () 
	{
		print("init ----- UI");
		Player p = Player.GetInstance();
		if (p._NovicePackage)
		{
			_XinshouLibao.transform.localScale = new Vector3(0, 0 ,0);
			
			if(p.jishu)
			{
				_JiShuLibao.transform.localScale = new Vector3(0, 0 ,0);
			}
		}
		else
		{
			_JiShuLibao.transform.localScale = new Vector3(0, 0 ,0);
		}
		p.WindowSize = Size.width;

		// The values 1, 2 and 3 each move a different panel to the origin, and 3 does so only
		// while jishu is false; any other value leaves all three where they are.
		if( p._Number == 1)
		{
			_fenqian.transform.localPosition = new Vector3(0f, 0f ,0f);
		}
		else if(p._Number == 2)
		{
			_Xinshou.transform.localPosition = new Vector3(0f, 0f ,0f);
		}
		else if(p._Number == 3)
		{
			if (p.jishu == false)
			{
				_Jishu.transform.localPosition = new Vector3(0f, 0f ,0f);

			}
		}
		print("init ----- UI" + p.jishu);
		// With jishu set, both pack sprites end up hidden whichever branch ran above.
		if (p.jishu)
		{
			_JiShuLibao.transform.localScale = new Vector3(0, 0 ,0);
			_XinshouLibao.transform.localScale = new Vector3(0, 0 ,0);
		}

		
		_danqi.text = p._Nitrogen.ToString();
		_daodan.text = p._Missile.ToString();
		
		
	}
}
