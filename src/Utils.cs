/*
 * Small static math helpers plus an in-place list shuffle.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Utils {

	/// <summary>
	/// ratio is in thousandths: Ratio(200f, 250) is 200 × 0.25 = 50.
	/// </summary>
	public static float Ratio(float value, int ratio){
		float fraction = ((float) ratio) / 1000.0f;
		return value * fraction;
	}

	public static Vector3 differenceBetweenVectors(Vector3 v1, Vector3 v2)
	{
		Vector3 dVect;
		dVect = new Vector3(v1.x - v2.x, v1.y - v2.y, v1.z - v2.z);
		return dVect;
	}

	public static Vector3 divisionVector(Vector3 v1, int division)
	{
		Vector3 dVect;
		// This is float division by an int, so a division of 0 gives infinity or NaN rather than
		// throwing.
		dVect = new Vector3(v1.x / division, v1.y / division, v1.z / division);
		return dVect;
	}


    private static System.Random rng = new System.Random();  

    /// <summary>
    /// melange une liste en profondeur
    /// </summary>
    public static void Shuffle<T>(IList<T> list)  
    {  
        int n = list.Count;  
        // Fisher–Yates shuffle: swaps each slot from the end with a random slot at or before it.
        // Lists of 0 or 1 items are left unchanged.
        while (n > 1) {  
            n--;  
            int k = rng.Next(n + 1);  
            T value = list[k];  
            list[k] = list[n];  
            list[n] = value;  
        }  
    }
}
