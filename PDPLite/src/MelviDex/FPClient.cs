/*
 * Represents a client record whose type name is "Client"; AddSelf registers it in the model's
 * Clients dictionary keyed by its Erid.
 */
using System;

using Fenleza.Map;
using Fenleza.Common;

namespace MelviDex
{
    internal class FPClient : FPDataObject
    {
        public override string Type
        {
            get { return "Client"; }
        }

        public FPClient() { }
        public FPClient(Guid erid, string name) : base(erid, name) { }
        public FPClient(int id, string name) : base(id, name) { }
        public FPClient(string name) : base(name) { }



        /// <summary>
        /// Returns false and leaves the model unchanged when a client with the same Erid is already
        /// registered.
        /// </summary>
        public override bool AddSelf(FPGeneric AModel)
        {
            if (AModel.Clients.ContainsKey(this.Erid))
                return false;
            AModel.Clients.Add(this.Erid, this);
            return true;
        }
        
    }
}
