/*
 * Pairs a Guid with a display name. Implicit conversions let one reference be passed wherever a
 * Guid or a string is expected.
 */
using System;

using Fenleza;
using MelviDex;

namespace Fenleza.PDP
{
    /// <summary>
    /// Simple class combines and UID and its name
    /// </summary>
    public class StrRef
    {
        public Guid UID;
        public string Name;
        public StrRef(string AName, Guid AnUID)
        {
            Name = AName;
            UID = AnUID;
        }

        public StrRef(GenericObject AnObject)
        {
            this.UID = AnObject.UID;
            this.Name = AnObject.Name;
        }

        /// <summary>
        /// The hash comes from Name alone, so two references with equal names hash alike whatever
        /// their UID. A null Name throws here.
        /// </summary>
        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }

        static public implicit operator Guid(StrRef r)
        {
            return r.UID;
        }

        static public implicit operator String(StrRef r)
        {
            return r.ToString();
        }
    }
}
