/*
 * Polls ability keys each frame, each gated by its next allowed time. Attacks collect enemy
 * colliders in a circle around saldırıNoktası and call TakeDamage on their Enemy components:
 * saldırıGücü for L and saldırıGücü2 for K. The Shift keys share one defend cooldown, and touching
 * an object tagged VampirPeri runs the defend move with no cooldown.
 */
using UnityEngine;

public class StarPlatinumCombat : MonoBehaviour
{
  public Animator animator;
 public Transform saldırıNoktası;
 public float saldırıMenzili = 0.5f;
 public LayerMask düşmanLayers;
 public int saldırıGücü = 40;
 public int saldırıGücü2 = 100;
 bool yumrukattımı;
 public float sonrakivurus;
 public float beklemeSüresi = 5f;
 public float sonrakivurus2;
 public float beklemeSüresi2 = 3f;
public float sonrakiDefend;
public float beklemeSüresi3 = 4f;




    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Pressing L at 10 with the default 5 sets sonrakivurus to 15, so L is ignored until
        // Time.time passes 15.
        if(Time.time> sonrakivurus && Input.GetKeyDown(KeyCode.L))
        {
              Attack();
              print("yetenek kullanıldı,bekleme süresine girdi");
              sonrakivurus = beklemeSüresi + Time.time;
           

        }


        if (Time.time> sonrakivurus2 && Input.GetKeyDown(KeyCode.K)) 
        {
          attack2();
          sonrakivurus2 = beklemeSüresi2 + Time.time;
        }

        // Left Shift only plays the defend animation. Right Shift also runs the overlap check in
        // Peri, and both set sonrakiDefend.
        if (Time.time> sonrakiDefend && Input.GetKeyDown(KeyCode.LeftShift))
        {
                animator.SetTrigger("isStarPlatinumDefenf");
              sonrakiDefend = beklemeSüresi3 + Time.time;

        }

        if (Time.time> sonrakiDefend && Input.GetKeyDown(KeyCode.RightShift))
        {
               
              Peri();
              sonrakiDefend = beklemeSüresi3 + Time.time;

        }
    }
    void Attack()
    {
        //animasyonu oynat
        animator.SetTrigger("SingleOra");
        // Only colliders on düşmanLayers within saldırıMenzili count, and each must carry an Enemy
        // component. A 100-health enemy needs three of these 40-point hits, or one 100-point
        // attack2 hit.
        Collider2D[] hitenemies = Physics2D.OverlapCircleAll(saldırıNoktası.position,saldırıMenzili,düşmanLayers);
        //vurulan nesnelere hasar verir
        foreach(Collider2D düşman in hitenemies)
        {
          Debug.Log("Vurduk" + düşman.name);
          düşman.GetComponent<Enemy>().TakeDamage(saldırıGücü);
        }
    }
  void attack2()
  {
    animator.SetTrigger("OraOraOraOra_Skill");
    Collider2D[] hitenemies = Physics2D.OverlapCircleAll(saldırıNoktası.position,saldırıMenzili,düşmanLayers);
        //vurulan nesnelere hasar verir
        foreach(Collider2D düşman in hitenemies)
        {
          Debug.Log("Vurduk" + düşman.name);
          düşman.GetComponent<Enemy>().TakeDamage(saldırıGücü2);
        }
          
  }
  void  Peri()
  {
    animator.SetTrigger("isStarPlatinumDefenf");
    
         // Finds enemies in range only to log them; no damage is applied.
         Collider2D[] hitenemies = Physics2D.OverlapCircleAll(saldırıNoktası.position,saldırıMenzili,düşmanLayers);
        foreach(Collider2D düşman in hitenemies)
        {
          Debug.Log("Vurduk" + düşman.name);
        }

   
  }

  private void OnCollisionStay2D(Collision2D collision)
  {
    if (collision.gameObject.tag == "VampirPeri")
    {
       // Runs on every physics step of contact, so the trigger is set again and again while
       // touching.
       Peri();
      }
  }
        

    void OnDrawGizmosSelected()
    {
        // Draws nothing in the editor until an attack point is assigned.
        if(saldırıNoktası == null)
        {
            return;
        }

        Gizmos.DrawSphere(saldırıNoktası.position,saldırıMenzili);
    }


}
