/*
 * Holds a single stored record with the setup version and both transfer category IDs.
 */
using Db4objects.Db4o;
using Db4objects.Db4o.Linq;
using System;

namespace DataLayer.Model
{
    class System
    {
        public Guid ID { get; set; }
        public int Version { get; set; }
        public Guid IDTransferenciaIN { get; set; }
        public Guid IDTransferenciaOut { get; set; }
    }
}
