/*
 * Holds a project's name and a volume name derived from it, and serialises both fields through
 * ISerializable under the keys "name" and "vname".
 */
using System;
using System.Text;

namespace LorsaZo.Entwicklung.Core
{    
    [Serializable()]
    public class Projekt : System.Runtime.Serialization.ISerializable
    {
        private string pName;
        private string pVolumeName;

        // Konstruktors
        public Projekt(string name)
        {
            pName = name;
            // For example the name "NEW" gives the volume name "NEWVolume".
            pVolumeName = name + "Volume";

            // Creating a new project clears the shared voxel record and volume via Reset; the
            // deserialisation constructor does not, so restoring a Projekt leaves the current
            // volume untouched.
            Application.PolyvoxManager.Reset();
        }

        // der Konstruktors ist für den Deserialisierungsvorgang notwendig
        public Projekt(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            pName = info.GetString("name");
            pVolumeName = info.GetString("vname");
        }

        // dies ist nur für den Serialisierungsvorgang notwendig
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("name", pName);
            info.AddValue("vname", pVolumeName);
        }        
    }
}
