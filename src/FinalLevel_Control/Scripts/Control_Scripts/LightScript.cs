/*
 * Keeps a light off from Start until the Event1TriggerScript on mTrigger reports it has fired,
 * then switches it on; nothing switches it off again.
 */
using System;
[System.Serializable]
public class LightScript : UnityEngine.MonoBehaviour
{
	
	public UnityEngine.GameObject mTrigger;
	
	public virtual void Start()
	{
		this.light.enabled = false;
	}
	
	public virtual void Update()
	{
		if(this.mTrigger && this.mTrigger.GetComponent(typeof(Event1TriggerScript)) && ((Event1TriggerScript)this.mTrigger.GetComponent(typeof(Event1TriggerScript))).mTriggered)
		{
			this.light.enabled = true;
		}
	}
	
    public virtual void Main()
	{
	}
}
