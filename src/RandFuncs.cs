using UnityEngine;

public static class RandFuncs
{
    public static int RndRange(int min, int max)
    {
        return Random.Range(min, max);
    }
}
