/*
 * Splits a unit-of-measure string such as kg1ha-1 into parallel arrays of unit names and integer
 * powers. The constructor fills both arrays once, and they are then read through the properties,
 * GetUnit, GetPower and the indexer, which joins a pair back into text such as ha-1. Text with no
 * digit becomes one unit with power 1. Order counts the pairs, and IsComposed is true only when
 * there is more than one.
 */
using System;
using System.Collections;

namespace Fenleza.Common
{
	/// <summary>
	/// The SMUOM class represents a unit of measure composed of units and their powers.
	/// </summary>
	public class SMUOM
	{
		private int[] _Powers;
		private string[] _Units;
		
		private static char[] Digits = new char[] 
					{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9'};

private static string Nums = "0123456789";  

public int[] Powers 
{
	get {return _Powers; }
}
  
public string[] Units 
{
	get {return _Units; }
}
  
/// <summary>
/// Return "true" if structure is empty
/// </summary>
public bool IsEmpty 
{ 
	get {return (_Powers==null); }
}

/// <summary>
/// Return "true" if structure has more than one units element
/// </summary>
public bool IsComposed 
{
				get {return Order>1;}
}

/// <summary>
/// Return number of units elements in the structure
/// </summary>
public int Order 
{
				get 
				{ 
								if (IsEmpty) return 0;
                return _Powers.Length;
				}
}

/// <summary>
/// Return string as indexer for unit
/// </summary>
public string this[int idx] 
{
	get {return _Units[idx]+_Powers[idx].ToString();}
}

/// <summary>
/// Return unit at index
/// </summary>
public string GetUnit(int AnIndex)
{
	return _Units[AnIndex];
}

/// <summary>
/// Return power at index
/// </summary>
public int GetPower(int AnIndex)
{
	return _Powers[AnIndex];
}

/// <summary>
/// Constructor 
/// </summary>
public SMUOM(string str)
{			
  int c = str.IndexOfAny(Digits);
  if (c<0)
  {
    _Powers = new int[1];
    _Powers[0]=1;
    _Units = new string[1];
    Units[0] = str;
    return;
  }

  ArrayList P = new ArrayList();  // powers list
  ArrayList U = new ArrayList();  // units list
  int BegIdx = 0;
  // Trace for kg1ha-1: the first digit is at 2, giving unit kg and power 1. The next digit is at 6
  // and is stepped back to the minus at 5, giving unit ha and power -1. The loop ends when no
  // further digit is found or the scan reaches the end of the text.
  while ((c>0)&&(c<str.Length))
  {
    if (str[c-1] == '-')
      c--;
    string u = str.Substring(BegIdx,c-BegIdx);
    U.Add(u);
    string p = "";
    while ((c<str.Length)&&((Nums.IndexOf(str[c])>=0)||(str[c]=='-')))
    {
      p += str[c];
      c++;
    }
    P.Add(p);
    if (c<str.Length)
    {
      BegIdx = c;
      c = str.IndexOfAny(Digits,BegIdx);
      if (c<0)
      {
        U.Add(str.Substring(BegIdx));
        P.Add("1");
      }
    }
  } 

  _Units = new string[U.Count];
  _Powers = new int[P.Count];
  for (int i=0;i<_Units.Length;i++)
  {
    _Units[i] = (string)U[i];
    // Power text that is not a valid integer, such as 1-2, makes Convert.ToInt32 throw a
    // FormatException.
    _Powers[i]=Convert.ToInt32((string)P[i]);
  }
}
}
}
