/*
 * Reads horizontal input each frame to set the player's horizontal velocity, facing and walk
 * animation. P reloads scene 0, and J plays a pose trigger with a cooldown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class JotaroHareket : MonoBehaviour
{
   public Rigidbody2D rb;
   public Animator animator;
   public float hareket;
   public float hız;
   public float beklemeSüresipoz;
public float sonrakiHamle;




    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        hareket = Input.GetAxis("Horizontal");
        // Keeps the current vertical velocity, so falling is left to physics.
        rb.velocity = new Vector2(hareket * hız,rb.velocity.y);




        // Raw -1 faces left by turning 180 degrees about Y. Values between that and 0.1 change
        // nothing, so the last facing is kept.
        if (Input.GetAxisRaw("Horizontal") == -1){
            transform.rotation = Quaternion.Euler(0,180,0);


        }

        else if (Input.GetAxis("Horizontal") >= 0.1){
            transform.rotation = Quaternion.Euler(0,0,0);
        }

       if(hareket != 0)
       {
        animator.SetBool("IsWalk",true);

        
       }

       else
       {
        animator.SetBool("IsWalk",false);
        
       }

       if(Input.GetKeyDown(KeyCode.P))
       {
        SceneManager.LoadScene(0); 
       }

        if(Time.time > sonrakiHamle &&Input.GetKeyDown(KeyCode.J))
       {
        animator.SetTrigger("JotaroTehditkar mı");
        Debug.Log("Poz verildı bekleme süresine girdi");
        // Pressing J at 10 with a cooldown of 3 blocks the pose until after 13.
        sonrakiHamle = beklemeSüresipoz + Time.time; 
       }





    }

    
    
}
