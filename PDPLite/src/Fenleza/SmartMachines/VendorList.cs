/*
 * Pairs each vendor with its name by index in two parallel lists. Lookups find the name's position
 * and read the vendor at that same position, so every change must keep both lists aligned.
 */
using System;
using System.Collections;
namespace Fenleza.SmartMachines
{
public class VendorList
{
ArrayList Vendors;
ArrayList Names;
/// <summary>
/// An unknown name gives IndexOf a result of -1, which makes the ArrayList indexer throw.
/// </summary>
public SMDeviceVendor this[string idx] {
  get{ return (Vendors[Names.IndexOf(idx)] as SMDeviceVendor); }
}
public void Add( SMDeviceVendor v ){
  Names.Add( v.Name );
  Vendors.Add( v );
}
public bool Contains( string idx ){
  return Names.Contains( idx );
}
public void Remove( string idx ){
  int i = Names.IndexOf(idx);
  Vendors.RemoveAt( i );
  Names.RemoveAt( i );
}
public ICollection Values {
  get{ return Vendors; }
}
public VendorList(){
  Vendors = new ArrayList();
  Names = new ArrayList();
}
/// <summary>
/// Sorts a copy of the names, then rebuilds the vendor list by finding each name's old position.
/// </summary>
public void Sort(){
  ArrayList NewNames = Names.Clone() as ArrayList;
  NewNames.Sort();
  ArrayList NewVendors = new ArrayList();
  foreach( string Nm in NewNames )
    NewVendors.Add( Vendors[Names.IndexOf(Nm)] );
  Names = NewNames;
  Vendors = NewVendors;
}
public void Clear(){
  Vendors.Clear();
  Names.Clear();
}
}
}
