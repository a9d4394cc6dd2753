/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;


public class HKUIOtherSystemMenuWindow : MonoBehaviour {


    void Start () {
        
    }
	
	void Update () {
	
	}
}
