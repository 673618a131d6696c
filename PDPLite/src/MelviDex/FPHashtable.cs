/*
 * Stores objects in the base Hashtable under Guid keys and keeps a second table, Names, mapping
 * each object's Name to its key, so lookups by name go through Names and then the base table. Add,
 * Remove and Clear keep both tables in step. Add(T) uses the object's Erid as key, and ForceGet
 * builds and adds a missing object by name. Stored objects are cast to FPDataObject to read Name
 * and Erid.
 */
using System;
using System.Collections.Generic;
using Fenleza.Common;
using Fenleza.JohnDeere;

namespace MelviDex
{
    /// <summary>
    /// Container class for FP Data
    /// </summary>
    /// <typeparam name="T">Data type</typeparam>
    class FPHashtable<T> : System.Collections.Hashtable
    {
        private System.Collections.Hashtable Names;
        protected FPGeneric Container;
        public T this[string name] 
        { get
            {
                // An unknown name yields default(T) instead of throwing.
                if (Names.ContainsKey(name))
                    return (T)base[Names[name]];
                return default(T);
            }
        }
        public T this[Guid g] { get { return (T)base[g]; } }
        /// <summary>
        /// Constructor</summary>
        /// <param name="AParentDataModel">Parent FP Data Model</param>
        public FPHashtable(FPGeneric AParentDataModel) : base()
        {
            Names = new System.Collections.Hashtable();
            Container = AParentDataModel;
        }


        public override void Add(object key, object value)
        {
            if (key is Guid && value is T)
            {
                base.Add(key, value);
                // The first object with a given Name keeps it: a later one with the same Name is
                // stored by Guid but cannot be reached by name.
                if (!Names.ContainsKey((value as FPDataObject).Name))
                    Names.Add((value as FPDataObject).Name, key);
            }
            else
                Log.Err("FpIndexer is detected the attempt to add something to FP Data Model, but it's not a FPObject");
        }
        /// <summary>
        /// Add a field or an object</summary>
        public bool Add(T obj)
        {
            // A duplicate Erid returns false rather than throwing; an Erid that is not a Guid
            // reaches the override above, which logs and stores nothing.
            if (this.ContainsKey((obj as FPDataObject).Erid))
                return false;
            Add((obj as FPDataObject).Erid,obj);
            return true;
        }

        public override void Clear()
        {
            base.Clear();
            Names.Clear();
        }

        public override void Remove(object key)
        {
            FPDataObject objToRemove = this[key] as FPDataObject;
            base.Remove(key);
            if (objToRemove != null && Names.ContainsKey(objToRemove.Name))
                Names.Remove(objToRemove.Name);
        }
        /// <summary>
        /// Verify if a name id present
        /// </summary>
        public bool Contains(string name)
        {
            // A name whose key is no longer stored is removed from Names here and reported as
            // absent.
            if (Names.ContainsKey(name))
                if (this.ContainsKey(Names[name]))
                    return true;
                else
                    Names.Remove(name);
            return false;
        }
        /// <summary>
        /// Return a field, ignoring missing ones</summary>
        public T ForceGet(string name)
        {
            if (Names.ContainsKey(name))
                return (T)base[Names[name]];
            Type[] constructorParams;
            object[] invokeParams;
            constructorParams = new Type[1];
            constructorParams[0] = typeof(string);
            invokeParams = new object[1];
            invokeParams[0] = name;
            // T must have a public constructor taking one string; otherwise GetConstructor returns
            // null and Invoke throws. The new object is added under its Erid.
            System.Reflection.ConstructorInfo idc = typeof(T).GetConstructor(constructorParams);
            T NewObj = (T)idc.Invoke(invokeParams);
            this.Add(NewObj);
            return NewObj;
        }
    }
}
