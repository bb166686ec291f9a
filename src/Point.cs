/*
 * Serializable pair of integer x and y coordinates, with a constructor.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using System;

[Serializable]
public struct Point{
	public int x, y;
	public Point(int xP,int yP){
		x = xP;
		y = yP;
	}
}
