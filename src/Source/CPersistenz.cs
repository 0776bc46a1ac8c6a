using System.Runtime.Serialization.Formatters.Binary;
using System.IO;


namespace WindowsFormsApplication1
{
    ///	controls persistence of devices
    public class CPersistenz
    {
        public static void saveObject(object o, string pfad)
        {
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
            object o = bf.Deserialize(fs);
            fs.Close();
            return o;
        }

    }
}
