using UnityEngine;

public class SelfRotate : MonoBehaviour {
	public float x;
	public float y;
	public float z;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// x, y and z are degrees per second about the object's local axes.
		gameObject.transform.Rotate(new Vector3(x * Time.deltaTime, y * Time.deltaTime, z * Time.deltaTime));
	}
}
