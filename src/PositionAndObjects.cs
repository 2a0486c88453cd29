/*
 * Fills the shared five-slot array, when it wakes, with five different random numbers from 0 to 9.
 */
using UnityEngine;

public class PositionAndObjects : MonoBehaviour
{
    public static int[] NizBrojevaZivotinje = new int[5];

    void Awake()
    {
        for (int i = 0; i < NizBrojevaZivotinje.Length; i++)
        {
            int Zivotinja;
            // Redraws while the number already sits in slots 0 to i-1; values left in later slots
            // from an earlier wake don't count.
            do
            {
                Zivotinja = Random.Range(0, 10);
            }
            while (System.Array.IndexOf(NizBrojevaZivotinje, Zivotinja, 0, i) >= 0);
            NizBrojevaZivotinje[i] = Zivotinja;
        }
    }
}
