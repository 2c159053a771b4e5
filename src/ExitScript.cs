using UnityEngine;

[System.Serializable]
public class ExitScript : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	
	public virtual void OnTriggerEnter ()
	{
		Application.Quit();
	}
}
