using UnityEngine;

public class CameraFollow : MonoBehaviour
{

    public GameObject mGameObject;
    Vector3 offset;
    // Use this for initialization
    void Start () {
        // The offset is taken once, so the camera keeps its editor-placed distance and never
        // turns.
        offset = transform.position - mGameObject.transform.position;
    }
	
	// Update is called once per frame
	void Update () {
        transform.position = mGameObject.transform.position + offset;
	}
}
