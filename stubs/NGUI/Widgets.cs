// Small working replacement of the NGUI interface library (global namespace, as NGUI is), written
// for this project from what its scripts and the start program call: widgets, atlas, panel,
// slider, toggle, button and sprite animation. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1;
}

public class UISprite : UIWidget
{
	public string spriteName;
	public UIAtlas atlas;
	public float fillAmount = 1;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISpriteData
{
	public string name;
}

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;

	/// <summary>The screen's width.</summary>
	public float width { get { return Screen.width; } }
}

/// <summary>Setting value calls onChange, every time, as NGUI does.</summary>
public class UISlider : MonoBehaviour
{
	float mValue;
	public Action onChange;

	public float value
	{
		get { return mValue; }
		set { mValue = value; if (onChange != null) onChange(); }
	}
}

/// <summary>Setting value calls onChange, every time, as NGUI does.</summary>
public class UIToggle : MonoBehaviour
{
	bool mValue;
	public Action onChange;

	public bool value
	{
		get { return mValue; }
		set { mValue = value; if (onChange != null) onChange(); }
	}
}

/// <summary>A tap (the OnClick message) runs onClick only while the button is enabled.</summary>
public class UIButton : MonoBehaviour
{
	public Action onClick;

	void OnClick()
	{
		if (enabled && onClick != null)
			onClick();
	}
}

/// <summary>Steps its sprite through the atlas's sprites, on unscaled time.</summary>
public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	float mDelta;
	int mIndex;

	void Update()
	{
		UISprite sprite = GetComponent<UISprite>();
		if (framesPerSecond <= 0 || sprite == null || sprite.atlas == null || sprite.atlas.spriteList.Count == 0)
			return;
		mDelta += Time.unscaledDeltaTime;
		float rate = 1f / framesPerSecond;
		while (mDelta >= rate - 1e-4f)
		{
			mDelta -= rate;
			mIndex = (mIndex + 1) % sprite.atlas.spriteList.Count;
			sprite.spriteName = sprite.atlas.spriteList[mIndex].name;
		}
	}
}
