/*
 * Keeps this object above the target's horizontal position, at its own fixed height.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {

    public GameObject target;
    public bool trackHead;
    public GameObject CardboardHead;

    // Update is called once per frame
    void Update () {
        transform.position = new Vector3(target.transform.position.x,transform.position.y,target.transform.position.z);


        if(trackHead)
        {
            // Copies only the head's yaw, keeping this object's own pitch and roll.
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, CardboardHead.transform.eulerAngles.y, transform.eulerAngles.z);
        }
    }
}
