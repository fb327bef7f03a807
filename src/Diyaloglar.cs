/*
 * Types a list of sentences into a text element one character at a time and shows a continue
 * button once the text equals the current sentence. The button's handler moves on to the next
 * sentence, or clears the text after the last one.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class Diyaloglar : MonoBehaviour
{
    [SerializeField] private TMP_Text diyalogTest;
    [SerializeField] private string[] cümleler;
    [SerializeField] private float yazmaHızı;
    [SerializeField] private GameObject devambutonu;

    private int index;

    void Start()
    {
        StartCoroutine(Yaz());
    }

    void Update()
    {
        if(diyalogTest.text == cümleler[index])
        {
            devambutonu.SetActive(true);
        }
    }

    /// <summary>
    /// Adds one character every yazmaHızı seconds, so a 20-character sentence at 0.05 takes about
    /// one second.
    /// </summary>
    IEnumerator Yaz()
    {
        foreach(char i in cümleler[index].ToCharArray())
        {
            diyalogTest.text += i;
            yield return new WaitForSeconds(yazmaHızı);
        }
    }

    public void sonrakiCümle()
    {
        devambutonu.SetActive(false);
        if (index < cümleler.Length - 1)
        {
            index++;
            diyalogTest.text = "";
            StartCoroutine(Yaz());
        }
        else
        {
            diyalogTest.text = "";
            devambutonu.SetActive(false);
        }
    }

   
}
