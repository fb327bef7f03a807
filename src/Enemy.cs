/*
 * Holds an enemy's health and lowers it on each hit with a hurt animation; at zero or below it
 * plays the death animation and disables its collider.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
   public Animator animator;
    
     public int maxhealth = 100;
   public int currenthealth;
    public Transform HareketNoktaları;
    public float hız;




    // Start is called before the first frame update
    void Start()
    {
        currenthealth = maxhealth;


        

    }

    /// <summary>
    /// With 100 health, hits of 40 leave 60, then 20, then -20, which calls Die.
    /// </summary>
    public void TakeDamage(int hasar)
    {
        

        currenthealth -= hasar;
        
        animator.SetTrigger("VampirHasarAlma");

        if(currenthealth <= 0) 
        {
            Die();
          
        }
    }

    void Die()
    {

        animator.SetBool("VampirÖldümü",true);
        
        GetComponent<Collider2D>().enabled = false;

    }
    public void Update()
    {
        if (currenthealth <= 0){
            hız=0;
        }
    }

   

    

    

}
