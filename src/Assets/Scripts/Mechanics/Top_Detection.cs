using UnityEngine;

public class Top_Detection : MonoBehaviour {

  // Use this for initialization
  public void Start () {
  
  }
  
  // Update is called once per frame
  public void Update () {
  
  }
  
  public void OnTriggerEnter (Collider _object)
  {
    if(_object.name != "Character")
      transform.parent.BroadcastMessage("StopJump");
  }
}
