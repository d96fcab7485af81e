/*
 * Holds the index, distance and name of one ray cast hit.
 */
using UnityEngine; 

struct casthit
{ 
		public int     	index; 
		public float    distance;
    public string name;
} 
