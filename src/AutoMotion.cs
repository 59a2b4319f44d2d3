using UnityEngine;

public class AutoMotion : MonoBehaviour {

    public float speed;
    public bool canWalk;

    private GameObject Player;
    bool nearFence;

    public GamePlay gamePlay;

    // Use this for initialization
    void Start () {
        Player = transform.root.gameObject;
    }
	
	// Update is called once per frame
	void Update () {
        Ray CameraRay = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2));

        RaycastHit hit;

        // Only objects within one unit of the screen-centre ray count, and hitting anything other
        // than a fence leaves canWalk as it was unless the game has stopped the walk.
        if (Physics.Raycast(CameraRay, out hit, 1f))
        {
            if (hit.transform.tag == "Fence" || !gamePlay.canPlayerWalk)
                canWalk = false;
        }
        else
        {
            if(gamePlay.canPlayerWalk == true)
            canWalk = true;
            else
            {
                canWalk = false;
            }
        }

        if (canWalk)
            Player.transform.position += transform.forward * Time.deltaTime * speed;

    }
}
