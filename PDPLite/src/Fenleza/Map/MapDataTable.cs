/*
 * Wraps a System.Data DataTable as a map layer that stores attribute rows for map objects. The
 * layer name is the table's name, and Instance returns that same table. Each instance gets a fresh
 * random UID on construction, which callers may overwrite.
 */
using System;
using System.Data;

namespace Fenleza.Map
{
    /// <summary>
    /// Класс предназначен для хранения табличных данных (атрибутов) объектов на карте
    /// </summary>
    public class MapDataTable : IMapLayer, IDisposable
    {
        public DataTable Data;

        /// <summary>
        /// Reads and writes Data.TableName directly, so replacing Data changes the name, and a null
        /// Data makes this throw.
        /// </summary>
        public String Name { get { return Data.TableName; } set { Data.TableName = value; } }
        public Object Instance { get { return Data; } }
        private IMapLayer _Map;
        private Guid _UID;
        public IMapLayer Map { get { return _Map; } set { _Map = value; } }
        public Guid UID { get { return _UID; } set { _UID = value; } }
        private Object _Tag;
        public Object Tag { get { return _Tag; } set { _Tag = value; } }

        public MapDataTable()
            : base()
        {
            Data = new DataTable();
            _UID = Guid.NewGuid();
        }
        public MapDataTable(String AName)
            : base()
        {
            Data = new DataTable();
            Name = AName;
            _UID = Guid.NewGuid();
        }
        // Leaves Data alone (a caller may still use the table); 021 FrmWorkOrder puts one in a using block.
        public void Dispose() { }
    }

}
