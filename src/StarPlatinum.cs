using UnityEngine;

public class StarPlatinum : MonoBehaviour
{
   public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        player.SetActive(false);
    }


    // Update is called once per frame
    void Update()
    {

        // E only shows the object; hiding is left to the Q handling in Sounds.
        if (Input.GetKeyDown(KeyCode.E))
        {
         player.SetActive(true);
        }
    }
}
