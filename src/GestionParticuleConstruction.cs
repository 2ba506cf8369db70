using UnityEngine;

public class GestionParticuleConstruction : MonoBehaviour {
    private Transform myTransform;

	// Use this for initialization
	void Start () {
        // The transform is cached once so each frame avoids the property lookup.
        myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
        // The effect is pinned to y = 0 every frame, and x and z are kept.
        myTransform.position = new Vector3(myTransform.position.x, 0, myTransform.position.z );
	}
}
