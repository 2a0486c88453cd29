/*
 * Asks, when it wakes, for the scene named by GeneralManager.ScenaZaPozivanje.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
    private void Awake()
    {
        Application.LoadLevel(GeneralManager.ScenaZaPozivanje);
    }
}
