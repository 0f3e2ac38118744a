/*
 * Toggles a sprite animation on two sprites when Start runs. If isAnimation is set, it destroys
 * their UISpriteAnimation and shows each atlas's first sprite; otherwise it adds a 4
 * frames-per-second animation. Since the private field starts false, Start takes the adding
 * branch.
 */
using UnityEngine;

public class xuleizhen : MonoBehaviour 
{
	private bool isAnimation;
	
	public GameObject sprite;
	public GameObject sprite2;


	void Start()
	{
		if (isAnimation)
		{
			isAnimation = false;
			Object.Destroy (sprite.GetComponent<UISpriteAnimation>());
			UISprite susp = sprite.GetComponent<UISprite>();
			susp.spriteName = susp.atlas.spriteList[0].name;

			Object.Destroy (sprite2.GetComponent<UISpriteAnimation>());
			UISprite susp2 = sprite2.GetComponent<UISprite>();
			susp2.spriteName = susp2.atlas.spriteList[0].name;
		}
		else
		{
			Debug.Log ("----11111");
			isAnimation = true;
			UISpriteAnimation ua = sprite.AddComponent<UISpriteAnimation>();
			ua.framesPerSecond = 4;

			UISpriteAnimation ua2 = sprite2.AddComponent<UISpriteAnimation>();
			ua2.framesPerSecond = 4;
		}
	}

}
