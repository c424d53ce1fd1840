/*
 * Adds nothing to UpdateableObject and only gives states a type of their own.
 */
using UnityEngine;
using com.fu;

public class UpdateableState : UpdateableObject
{
	
	
}
