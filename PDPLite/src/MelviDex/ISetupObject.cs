/*
 * Contract for setup entities: type label, name, Guid, signature and GenericData reference.
 */
using System;

namespace MelviDex
{
  public interface ISetupObject
  {
    string Type { get; }
    string Name { get; set; }
    Guid UID { get; }
    string Signature { get; }
    GenericData Master { get; }
  }
 
}
