/*
 * Keeps the player's health between zero and maxSağlık. sağlıkGüncelleme adds a signed amount, so
 * negative values damage and positive ones heal.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class JotaroHealth : MonoBehaviour
{

    private float sağlık;

    [SerializeField] private float maxSağlık = 100;
    private void Start() {
        sağlık = maxSağlık;
    }

    public void sağlıkGüncelleme(float mod) {
        sağlık += mod;

        if(sağlık > maxSağlık){
            sağlık = maxSağlık;
        }
        else if(sağlık<= 0){
            sağlık = 0;
            Debug.Log("Öldük");


        }
        




    }

}
