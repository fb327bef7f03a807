/*
 * Plays sound effects through one AudioSource when ability keys are pressed, mostly only while the
 * player object is active. Each sound has its own cooldown, held as the next time it may play.
 * Every sound swaps the source's clip and restarts it, so a new sound cuts off the one playing.
 * The keys match those polled by StarPlatinumCombat, but these timers are kept apart from the
 * attack cooldowns.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{
    public AudioSource SesEfektleri;
    public AudioClip sound1;
    public AudioClip sound2;
    public AudioClip sound3;
    public AudioClip sound4;
    public AudioClip sound5;
    public AudioClip sound6;
    public float beklemeSüresiora = 2;

    public float sonrakises;
    public float beklemesüresiOraOraOra =2;
    public float sonrakises2;
    public float beklemeSüresiDefendOra = 2;
    public float sonrakises3;
    public float beklemeSüresiYareYareDaze = 5;
    public float sonrakises4;
    
    


        
       public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        // The object starts hidden, and Q below hides it again; nothing in this script shows it.
        player.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            if (player.activeSelf)
            {
             player.SetActive(false);
             SesEfektleri.clip=sound2;
            SesEfektleri.Play();
            }
            else
            {
                Debug.Log("StarPlatinum aktif değil");
            }
        }


        if (Input.GetKeyDown(KeyCode.E)){
              SesEfektleri.clip=sound1;
            SesEfektleri.Play();
        }

        // A press during the cooldown is ignored. A press while the object is inactive only logs,
        // and does not start the cooldown.
        if(Time.time > sonrakises && Input.GetKeyDown(KeyCode.L))
       {
        if(player.activeSelf)
        {
             sonrakises = beklemeSüresiora + Time.time;
            SesEfektleri.clip=sound3;
            SesEfektleri.Play();
            
        }

        else
        {
            Debug.Log("StarPlatinum aktif değil");
        }
            
      
        
       }

        if(Time.time > sonrakises2 && Input.GetKeyDown(KeyCode.K))
        {
            if(player.activeSelf)
        {
            
            sonrakises2 = beklemesüresiOraOraOra + Time.time;
            SesEfektleri.clip =sound4;
            SesEfektleri.Play();

        }
            
            else
        {
            Debug.Log("StarPlatinumAktif değil");
        }
        } 
        
        // Both Shift keys share sonrakises3, so using either one starts the cooldown for both.
        if(Time.time > sonrakises3 && Input.GetKeyDown(KeyCode.LeftShift) && player.activeSelf)
        {
            sonrakises3 = beklemeSüresiDefendOra + Time.time;
                SesEfektleri.clip = sound5;
                SesEfektleri.Play();

        }

        if(Time.time > sonrakises3 && Input.GetKeyDown(KeyCode.RightShift) && player.activeSelf)
        {
             sonrakises3 = beklemeSüresiDefendOra + Time.time;
                SesEfektleri.clip = sound5;
                SesEfektleri.Play();
        }

        // Unlike the other ability sounds, J plays whether or not the object is active.
        if(Time.time > sonrakises4 && Input.GetKeyDown(KeyCode.J))
        {
            sonrakises4 = beklemeSüresiYareYareDaze + Time.time;
            SesEfektleri.clip = sound6;
            SesEfektleri.Play();
        }

    }
}
