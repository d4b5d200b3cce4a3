/*
 * Pressing P appends a random value to Numbers and logs every entry plus the count; pressing O
 * empties the list and logs the count.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class NumberList : MonoBehaviour
{
    public List<int> Numbers = new List<int>();
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
        if (Input.GetKeyDown(KeyCode.P))
        {
            listekle();
        }

        if (Input.GetKeyDown(KeyCode.O))
        {
            listSil();
        }
    }

    void listekle()
    {
        // The int overload of Random.Range excludes its upper bound, so the added value is 0 to 4.
        Numbers.Add(UnityEngine.Random.Range(0, 5));

        for (int i = 0; i < Numbers.Count; i++)
        { 
            Debug.Log(Numbers[i]);

                if (Numbers[i] == 3)
            {
                Debug.Log("secilen 3");
            } 
        }

        Debug.Log("toplam sayilar" + Numbers.Count );
    }

    void listSil()
    {
        Numbers.Clear();
        Debug.Log("toplam sayi" + Numbers.Count);
    }



}
