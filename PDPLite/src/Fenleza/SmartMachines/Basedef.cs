/*
 * Keeps device lists grouped under a vendor name, and writes integers into byte arrays with the
 * most significant byte first.
 */
using System;
using System.Collections;
namespace Fenleza.SmartMachines
{
public class SMDeviceVendor
{
  public string Name;
public ArrayList ImportDevList;
public ArrayList ExportDevList;
public ArrayList VRTEditorDevList;
public SMDeviceVendor( string AName ){
  Name = AName;
  ImportDevList = new ArrayList();
  ExportDevList = new ArrayList();
  VRTEditorDevList = new ArrayList();
}
/// <summary>
/// Only the import and export lists are sorted, and their items must be comparable to each other;
/// the editor list keeps its insertion order.
/// </summary>
public void Sort(){
  ImportDevList.Sort();
  ExportDevList.Sort();
}
};
public static class ByteInverter
{
/// <summary>
/// For 0x01020304 this returns {1, 2, 3, 4}.
/// </summary>
public static byte[] GetBytes( int x ){
    byte[] d = new byte[4];

	d[0] = (byte)(x >> 24);
    d[1] = (byte)(x >> 16);
	d[2] = (byte)(x >> 8);
	d[3] = (byte)(x & 0xFF);
	return d;
}

public static void Insert( int x, int offs, ref byte[] target ){
  target[offs] = (byte)(x >> 24);
  target[offs+1] = (byte)(x >> 16);
  target[offs+2] = (byte)(x >> 8);
  target[offs+3] = (byte)(x & 0xFF);
}

/// <summary>
/// Writes two bytes at offs and offs+1, with the high byte first.
/// </summary>
public static void Insert( short x, int offs, ref byte[] target ){
  target[offs] = (byte)(x >> 8);
  target[offs+1] = (byte)(x & 0xFF);
}
}
}
