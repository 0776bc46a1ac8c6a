/*
 * Writes any object graph to a file with BinaryFormatter and reads it back, with reading limited
 * by a nested binder to the listed types.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace WindowsFormsApplication1
{
    ///	controls persistence of devices
    public class CPersistenz
    {
        public static void saveObject(object o, string pfad)
        {
            // FileMode.Create overwrites an existing file, and FileShare.None keeps other handles
            // out while writing.
            FileStream fs = new FileStream(pfad, FileMode.Create,
                FileAccess.Write, FileShare.None);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(fs, o);
            fs.Close();
        }

        public static object loadObject(string pfad)
        {
            FileStream fs = new FileStream(pfad, FileMode.Open,
                FileAccess.Read, FileShare.Read);
            BinaryFormatter bf = new BinaryFormatter();
            // Set before Deserialize so each type name in the stream goes through BindToType.
            bf.Binder = new CBinder();
            object o = bf.Deserialize(fs);
            fs.Close();
            return o;
        }

        // reads back only the types that a stored CCircuitDB holds
        private class CBinder : SerializationBinder
        {
            static Type[] typen = { typeof(CCircuitDB), typeof(CCircuit), typeof(CDevice), typeof(CWire),
                typeof(CParameter), typeof(List<CCircuit>), typeof(List<CDevice>), typeof(List<CWire>),
                typeof(List<CParameter>) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Matches on the full type name only; assemblyName is ignored.
                foreach (Type t in typen)
                    if (t.FullName == typeName) return t;
                // Any unlisted type stops the whole load with this exception.
                throw new SerializationException(typeName + " is not read");
            }
        }

    }
}
