using UnityEngine;
using System.Collections;

/**
 * Operations on array lists.
 *
 */
public class ArrayListHelper : ScriptableObject
{
	/**
	 * Checks if the array list contains the pattern.
	 *
	 */	
	public static bool ArrayHasPattern(ArrayList aArray, ArrayList pattern) {

		// Elements of both lists must be boxed ints, because IsMatch casts each one to int to
		// compare.
		if ( aArray == null )						
			return false;
		
		if ( pattern == null ) 
			return false;

		// A pattern longer than the list cannot fit anywhere, so the scan is skipped.
		if ( aArray.Count < pattern.Count )
			return false;
		
		// check if starting character for pattern is in array
		int pstart = aArray.IndexOf(pattern[0]);
		if ( pstart == -1 )
			return false;		
		
		// The last start tried is Count - pattern.Count, so every window tried fits inside the
		// list.
		for ( int i=pstart, n=aArray.Count-pattern.Count; i <= n; i++ ) {
			if ( IsMatch(aArray, i, pattern) != -1 )
					return true;			
		}
		
		return false;
	}


	/**
	 * Sees if array has pattern at the given start.
	 *
	 */	
	static int IsMatch(ArrayList aArray, int aStart, ArrayList aPattern) {
		
		// Returns the start index on a match and -1 otherwise.
		if ( aStart + aPattern.Count > aArray.Count)
			return -1;
		
		// iterate over pattern
		int pcount = 0;
		for (int i=aStart; i < (aStart + aPattern.Count); i++) {
			
			// Compares as int, so an element of any other type throws instead of giving a
			// mismatch.
			if (((int)aArray[i]) != ((int)aPattern[pcount]))
				return -1;
			
			pcount++;
		}
		
		return aStart; // found the match!
	}
	
	/**
	 * Converts from ArrayList to a parseable string.
	 *
	 */
	public static string Pack(ArrayList aArray, string aDelimiter) {
		
		// For example, elements 1, 2, 3 with delimiter "," give "1,2,3".
		string result = string.Empty;
		if (aArray == null || aArray.Count == 0)
			return string.Empty;
		
		for (int i=0;i <  aArray.Count; i ++) {
			
		    if (i < aArray.Count - 1)
				result += aArray[i] + aDelimiter;
			else
				result += aArray[i]; // last one no separator
		}
		
		return result;
	}

	/**
	 * Converts from a delimited string to array list.
	 *
	 */
	public static ArrayList Unpack(string aString, char aDelimiter) { 

		// Without this, Split would return one empty entry instead of an empty list.
		if (aString == string.Empty) 
			return new ArrayList();
		
		string[] split =  aString.Split(new char[]{aDelimiter});
		ArrayList result = new ArrayList();
		
		for (int i=0; i < split.Length; i ++) {
			// Entries stay strings, so ints from Pack come back as strings.
			result.Add(split[i]);
		}
		
		return result;
		
	}
}
