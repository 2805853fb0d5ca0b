/*
 * Declares ingredient measuring units with explicit values from zero to three.
 */
using UnityEngine;

public enum IngredientUnit{ Spoon = 0,Cup = 1,Bowl = 2,Piece = 3 }
