using UnityEngine;
using UnityEngine.SceneManagement;

public class p : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       if(Input.GetKeyDown(KeyCode.P))
       {
        // P returns to the scene at build index 0 from wherever this is placed.
        SceneManager.LoadScene(0); 
       }
    }
}
