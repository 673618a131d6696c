/*
 * Collection contract for setup objects, addressed by position or Guid; the meaning of the int
 * results of Add and Remove is up to each implementer.
 */
using System.Collections;
using System;
using System.Collections.Generic;

namespace MelviDex
{
  public interface ISetupTable : IEnumerable<ISetupObject>
  {
    string ContentType { get; }
    int Count { get; }
    ISetupObject this[int idx] { get; }
    ISetupObject this[Guid g] { get; }
    bool Contains(Guid g);
    bool Contains(ISetupObject o);
    void Clear();
    int Add(ISetupObject obj);
    int Remove(Guid g);
    
  }

}
