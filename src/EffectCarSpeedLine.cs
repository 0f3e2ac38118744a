using UnityEngine;

public class EffectCarSpeedLine : MonoBehaviour
{
	public GameObject _speedLine;
	private bool _isPlay;
	float m_CurrentAlpha;

	private void Start()
	{
		Color tempColor=_speedLine.renderer.material.GetColor("_TintColor");
		// The lines start invisible, and Update fades them in from there.
		_speedLine.renderer.material.SetColor("_TintColor",new Color(tempColor.r,tempColor.g,tempColor.b,0));//init alpha value 0
	}
	
	public void ShowFastEffect(float currentSpeed_,float showSpeed_,float maxSpeed_)
	{
		//if the speed line exists but is inactive, activate it
		if(_speedLine!=null && !_speedLine.activeSelf)
		{
			//reset current game object (speedLine) is active
			_speedLine.gameObject.SetActive(true);
		}
		
		//if play status is false,it will change to true
		if(!_isPlay && currentSpeed_ > showSpeed_)
		{
			_isPlay=true;
		}
		if(_isPlay)
		{			
			//current alpha is float that is delta speed between maxspeed
			m_CurrentAlpha = Mathf.Clamp((currentSpeed_-showSpeed_)/maxSpeed_,0,0.5f);
		}
	}
	
	public void StopFastEffect()
	{
			_isPlay=false;
	}
	
	private void Update()
	{
		if(_speedLine==null)
		{
			return;
		}
		if(!_speedLine.activeSelf)
		{
			return;
		}
		
		//if is play is true,there will active speedLine that by alpha value 
		if(_isPlay)
		{
			Color tempColor=_speedLine.renderer.material.GetColor("_TintColor");
			// The alpha fades by 5 per second up to the target and never overshoots it.
			tempColor=new Color(tempColor.r,tempColor.g,tempColor.b,Mathf.Clamp(tempColor.a+Time.deltaTime*5f,0,m_CurrentAlpha));
			_speedLine.renderer.material.SetColor("_TintColor",tempColor);
		}
		else
		{
			Color tempColor=_speedLine.renderer.material.GetColor("_TintColor");
			tempColor=new Color(tempColor.r,tempColor.g,tempColor.b,Mathf.Clamp(tempColor.a-Time.deltaTime*5f,0,1));
			_speedLine.renderer.material.SetColor("_TintColor",tempColor);
			
			// Once faded out, the object is deactivated, and the next ShowFastEffect call
			// reactivates it.
			if(tempColor.a<=0.01f)
			{
				_speedLine.SetActive(false);
			}
		}
	}
}
