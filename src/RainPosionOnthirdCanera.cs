/*
 * Moves this object to Camera1's position and rotation on every Update, so anything attached to it
 * follows that camera.
 */
using UnityEngine;

public class RainPosionOnthirdCanera : MonoBehaviour {
	public GameObject Rain;
    public GameObject Camera1;	
    // Update is called once per frame
    void Update()
    {
        this.gameObject.transform.position = Camera1.transform.position;
        this.gameObject.transform.rotation = Camera1.transform.rotation;
        
    }
   
}
