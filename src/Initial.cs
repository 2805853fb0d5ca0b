/*
 * Declares enums for textures, where b_share implicitly takes 3, and for touch regions.
 */
using UnityEngine;


public enum MyTextures { play=0, t_share=1, f_share=2 ,b_share};

public enum TouchPosition
{
	Top, Middle, Bottom,
	TopLeft, TopRight,
	MiddleLeft, MiddleRight,
	BottomLeft, BottomRight,
	Empty,
	
	Aim,
	shoot,
	zoom
};
