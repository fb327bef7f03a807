/*
 * Moves an enemy toward the player while the player is inside its trigger, and deals damage after
 * each saldırıHızı seconds of contact. Movement stops once the sibling Enemy component's health
 * reaches zero.
 */
using UnityEngine;

public class EnemyMove : MonoBehaviour
{
   public Animator animator;
    public float hız;
    public Transform hedef;
    private  Enemy enemy;

    private JotaroHealth jotarohealth;

   
    [SerializeField] private float saldırıGücü = 10f;
    [SerializeField] private float saldırıHızı = 2f;
    private float canAttack;

    
    public void Start()
    {
        enemy = GetComponent<Enemy>();
        jotarohealth = GetComponent<JotaroHealth>();
        
    }

    private void OnTriggerEnter2D(Collider2D collision){
        if (collision.gameObject.tag=="Player"){
            // Entering the trigger sets the chase target; leaving it clears the target, which
            // stops movement in Update.
            hedef = collision.transform;
            Debug.Log("olucak olucak");
        }
    }
    public void OnTriggerExit2D(Collider2D collision){
        if (collision.gameObject.tag=="Player"){
            hedef = null;
            Debug.Log("alandan çıktık");
        }
    }
    public void dur(){
        hız=0;
    }
    
   
    void Update()
    {
        if (hedef != null){
            // hız is in units per second, and MoveTowards never overshoots the target.
            float adim=hız*Time.deltaTime;
            transform.position=Vector2.MoveTowards(transform.position,hedef.position,adim);
        }
        if (enemy.currenthealth <=0){
            dur();

        }
        
    }


    private void OnCollisionStay2D(Collision2D collision)
    {
       if(collision.gameObject.tag == "Player")
       {
        // canAttack grows by the physics step on each contact callback, so with the default 2 a
        // hit lands after about two seconds of unbroken contact, and then the timer restarts.
        if(saldırıHızı <= canAttack)
        {
           animator.SetBool("Vampir_Saldırma",true);

          

         // The amount is negated, so the default strength of 10 removes 10 health.
         collision.gameObject.GetComponent<JotaroHealth>().sağlıkGüncelleme(-saldırıGücü);
         canAttack = 0;

        }

        else
        {
            animator.SetBool("Vampir_Saldırma",false);

 
            canAttack += Time.deltaTime;
        }
       }

       
    }
    
}
