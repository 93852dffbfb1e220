using System;
using System.Collections.Generic;
using System.Linq;
using PolyVoxCore;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace LorsaZo.Entwicklung.PolyVox
{
    class VoxelStructComparer : IEqualityComparer<VoxelStruct>
    {
        public VoxelStructComparer()
        {
        }

        public bool Equals(VoxelStruct x, VoxelStruct y)
        {
            // Two entries match only if both position and action are equal; colour, density and
            // radius are ignored.
            return x.Position.Equals(y.Position) && x.Action == y.Action;
        }
        public int GetHashCode(VoxelStruct x)
        {
            // Hashes the position only, which stays consistent with Equals because equal entries
            // share a position.
            return x.Position.GetHashCode();
        }
    }

    // Projektdateien enthalten nur die Typen der Aufzeichnung
    class PolyVoxRecordBinder : System.Runtime.Serialization.SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Matches on the full type name only and ignores assemblyName; any other type name
            // raises SerializationException.
            foreach (Type t in new[] { typeof(PolyVoxRecord), typeof(VoxelStruct), typeof(VoxelAction) })
                if (t.FullName == typeName)
                    return t;
            throw new System.Runtime.Serialization.SerializationException("Unerlaubter Typ: " + typeName);
        }
    }

    // Die Aufzeichnung hält die Änderungen in ihrer Reihenfolge, Linien und Quader als Paare
    [Serializable()]
    public class PolyVoxRecord : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Entries in call order; a line or block is two adjacent entries, start then end, both
        /// carrying the same action.
        /// </summary>
        private List<VoxelStruct> pVoxelStruct;
        private static readonly VoxelStructComparer pComparer = new VoxelStructComparer();
        
        public PolyVoxRecord()
        {
            pVoxelStruct = new List<VoxelStruct>();
        }
        
        // der Konstruktor ist für den Deserialisierungsvorgang notwendig
        public PolyVoxRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            pVoxelStruct = new List<VoxelStruct>();

            // count excludes the extra v{count} entry that GetObjectData appends, so the loop
            // never replays it on its own; it is read only when a line or block start is the last
            // counted entry.
            int count = (int)info.GetValue("count", typeof(int));

            for (int i = 0; i < count; ++i)
            {
                VoxelStruct v = (VoxelStruct)info.GetValue("v" + i.ToString(), typeof(VoxelStruct));

                Voxel.SetColor(v.Color);
                Voxel.SetDensity(v.Density);

                if (v.Action == VoxelAction.set) // normale Voxel
                {
                    Voxel.SetColor(v.Color);
                    Voxel.SetDensity(v.Density);

                    // Replaying through the manager also appends to the manager's current record,
                    // not to this one; this record gets the entry directly below.
                    Application.PolyvoxManager.SetVoxelAt(v.Position);

                    pVoxelStruct.Add(v);
                }
                else if (v.Action == VoxelAction.sphere) // Kugel
                {
                    Voxel.SetColor(v.Color);
                    Voxel.SetDensity(v.Density);

                    Application.PolyvoxManager.SetSphereAt(v.Position, v.Radius);

                    pVoxelStruct.Add(v);
                }
                else if (v.Action == VoxelAction.line) // Linie
                {
                    // Advances past the end point so the loop does not replay it as a separate
                    // entry; the end point's own colour and density are not applied.
                    ++i;

                    Voxel.SetColor(v.Color);
                    Voxel.SetDensity(v.Density);

                    VoxelStruct to = (VoxelStruct)info.GetValue("v" + i.ToString(), typeof(VoxelStruct));

                    // For example v4 = line at (0,0,0) and v5 = line at (3,0,0) replay as one
                    // DrawLine from the first point to the second, and i leaves the branch at 5.
                    Application.PolyvoxManager.DrawLine(v.Position, to.Position);

                    pVoxelStruct.Add(v);
                    pVoxelStruct.Add(to);
                }
                else if (v.Action == VoxelAction.block) // Block
                {
                    ++i;

                    Voxel.SetColor(v.Color);
                    Voxel.SetDensity(v.Density);

                    VoxelStruct to = (VoxelStruct)info.GetValue("v" + i.ToString(), typeof(VoxelStruct));

                    // The pair is read the same way as a line: start corner at i - 1, end corner
                    // at i.
                    Application.PolyvoxManager.SetBlockAt(v.Position, to.Position);

                    pVoxelStruct.Add(v);
                    pVoxelStruct.Add(to);
                }
            }
        }

        // Methode zum setzen eines Voxels
        public void setVoxel(Vector3 pos, MaterialDensityPair62 voxel, VoxelAction action)
        {
            // For example two set calls in a row at one position keep only the newer entry with
            // its newer colour, while set, line, set at one position keeps all three.
            VoxelStruct toAdd = new VoxelStruct(pos, voxel, action);

            // ein einzelnes Voxel ersetzt nur dasselbe Voxel direkt davor (stehender Cursor)
            if (action == VoxelAction.set && pVoxelStruct.Count > 0 && pComparer.Equals(pVoxelStruct[pVoxelStruct.Count - 1], toAdd))
                pVoxelStruct.RemoveAt(pVoxelStruct.Count - 1);
            pVoxelStruct.Add(toAdd);
        }        
        public void setVoxel(Vector3 pos, MaterialDensityPair62 voxel, int radius, VoxelAction action)
        {
            // Sphere entries are always appended, even when identical to the previous one.
            pVoxelStruct.Add(new VoxelStruct(pos, voxel, radius, action));
        }                

        // dies ist nur für den Serialisierungsvorgang notwendig
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            VoxelStruct[] arr = pVoxelStruct.ToArray();

            // count is the real number of entries; the extra entry written after the loop lies
            // beyond it.
            info.AddValue("count", arr.Length);

            int i = 0;
            foreach (VoxelStruct v in arr)
            {
                info.AddValue("v" + i.ToString(), v);
                ++i;                
            }

            if (arr.Length > 0)
            {
                VoxelStruct last = arr[arr.Length - 1];
                // Appends a copy of the last entry as a plain set under key v{count}; for example
                // three entries are written as v0 to v2 plus v3, with count 3.
                info.AddValue("v" + i.ToString(), new VoxelStruct(last.Position, new MaterialDensityPair62(last.Color, last.Density), VoxelAction.set));
            }
        }
    }

    public class PolyvoxManager : Core.BaseManager
    {
        // speichert die Voxelinformationen
        private PolyVoxRecord pRecord;
        /// <summary>
        /// LoadVolume and Reset replace the record wholesale; a caller holding the old reference
        /// keeps the old record.
        /// </summary>
        public PolyVoxRecord VolumeRecord
        {
            get
            {
                return pRecord;
            }
            set
            {
                pRecord = value;
            }
        }

        // GrafikKomponente für die unterschiedlichen Voxel
        private PolyXNAx.PolyXNAxVolume pVolume;
        public PolyXNAx.PolyXNAxVolume Volume
        {
            get
            {
                return pVolume;
            }
            set
            {
                pVolume = value;
            }
        }

        // Wird zum Rendern verwendet
        private BasicEffect effect;
        
        public PolyvoxManager(Application game) : base(game) 
        {
            pRecord = new PolyVoxRecord();

            // The effect is created from the game's graphics device, so the manager must be
            // constructed after that device exists.
            effect = new BasicEffect(pParent.GraphicsDevice);

            pVolume = new PolyXNAx.PolyXNAxVolume();

            // The palette is both the effect's texture and the texture Voxel.Initialize receives;
            // ContentManager.init must have run before this constructor.
            Texture2D tex = LorsaZo.Entwicklung.Core.ContentManager.loadContent<Texture2D>("textures/colorPalette");
            effect.Texture = tex;
            effect.TextureEnabled = true;
            Voxel.Initialize(tex);
        }
        
        public void Reset()
        {
            // Record and volume are replaced together so the list and the drawing stay in step;
            // the effect and palette are kept.
            pRecord = new PolyVoxRecord();
            pVolume = new PolyXNAx.PolyXNAxVolume();
        }

        // Routinen für die einzelnen Voxel
        public void SetColorPalette(Texture2D palette)
        {
            // Only the rendering texture changes; Voxel keeps the palette it was initialised with.
            effect.Texture = palette;
        }

        // 'normal' Voxel pro Punkt setzen
        public void SetVoxelAt(float x, float y, float z)
        {
            pRecord.setVoxel(new Vector3(x, y, z), Voxel.CurrentVoxel, VoxelAction.set);
            pVolume.SetVoxel(new Vector3(x, y, z), Voxel.CurrentVoxel);
        }
        public void SetVoxelAt(Vector3 position)
        {
            pRecord.setVoxel(position, Voxel.CurrentVoxel, VoxelAction.set);
            pVolume.SetVoxel(position, Voxel.CurrentVoxel);
        }

        // Kugel um einen Mittelpunkt setzen
        public void SetSphereAt(float x, float y, float z, int r)
        {
            pRecord.setVoxel(new Vector3(x, y, z), Voxel.CurrentVoxel, r, VoxelAction.sphere);
            pVolume.SetSphere(new Vector3(x, y, z), r, Voxel.CurrentVoxel);
        }
        public void SetSphereAt(Vector3 pos, int r)
        {
            pRecord.setVoxel(pos, Voxel.CurrentVoxel, r, VoxelAction.sphere);
            pVolume.SetSphere(pos, r, Voxel.CurrentVoxel);
        }

        // Block zwischen zwei Eckpunkte zeichnen
        public void SetBlockAt(Vector3 EdgeA, Vector3 EdgeB)
        {
            // Two consecutive block entries, corner A then corner B, which replay reads as a pair.
            pRecord.setVoxel(EdgeA, Voxel.CurrentVoxel, VoxelAction.block);
            pRecord.setVoxel(EdgeB, Voxel.CurrentVoxel, VoxelAction.block);            
            
            pVolume.SetBlock(EdgeA, EdgeB, Voxel.CurrentVoxel);
        }

        // Linie zwischen zwei Eckpunkte zeichnen
        public void DrawLine(Vector3 from, Vector3 to)
        {
            // eine Linie ohne Länge ist ein einzelnes Voxel
            if (from == to)
                pRecord.setVoxel(to, Voxel.CurrentVoxel, VoxelAction.set);
            else
            {
                pRecord.setVoxel(from, Voxel.CurrentVoxel, VoxelAction.line);
                pRecord.setVoxel(to, Voxel.CurrentVoxel, VoxelAction.line);
            }
            
            // Runs in both cases, so a zero-length line is drawn by the volume's DrawLine while
            // being recorded as a single set voxel.
            pVolume.DrawLine(from, to, Voxel.CurrentVoxel);
        }
        public void DrawLine(float fromX, float fromY, float fromZ, float toX, float toY, float toZ)
        {
            DrawLine(new Vector3(fromX, fromY, fromZ), new Vector3(toX, toY, toZ));
        }


        // Methode zum rendern der Voxelinformationen
        public override void Draw(GameTime gameTime)
        {
            // Macht Details besser sichtbar
            effect.EnableDefaultLighting();
            // The camera matrices are read every frame, so the volume follows camera moves.
            effect.View = pParent.GrafikManager.Camera.ViewMatrix;
            effect.Projection = pParent.GrafikManager.Camera.ProjectionMatrix;
            effect.LightingEnabled = true;

            // Draw updates the volume itself as well, so edits since the last Update are shown.
            pVolume.Update(pParent.GraphicsDevice);
            pVolume.Draw(pParent.GraphicsDevice, pParent.GrafikManager.Camera.Frustum, effect);
        }

        // Methode für das updaten der Übergabeparameter
        public override void Update(GameTime gameTime)
        {
            pVolume.Update(pParent.GraphicsDevice);
        }

        // Speichern
        public void SaveVolume(string name)
        {
            BinaryFormatter bf = new BinaryFormatter();

            // Writes a ".ppf" file to a path relative to the working directory, outside the
            // storage container SaveLoad uses; FileMode.Create replaces any existing file.
            Stream stream = File.Open("../../../../LorsaZoContent/projects/" + name + ".ppf", FileMode.Create);
            bf.Serialize(stream, pRecord);
            stream.Close();
        }

        // Zurückladen
        public void LoadVolume(Stream stream)
        {
            BinaryFormatter bf = new BinaryFormatter();
            // The binder limits what the stream may instantiate to the record types; any other
            // type fails inside Deserialize.
            bf.Binder = new PolyVoxRecordBinder();

            try
            {
                // Deserialising runs the record's replay constructor, which draws into
                // Application.PolyvoxManager's volume before pRecord is replaced.
                pRecord = (PolyVoxRecord)bf.Deserialize(stream);
            }
            catch (Exception ex)
            {
                // Any failure, including a rejected type, is rethrown as ObvorioException with the
                // original as inner exception; edits replayed before the failure stay in the
                // volume.
                throw new Core.ObvorioException("Error", ex);
            }
            finally
            {
                // Closes the caller's stream; SaveLoad's finally block closes it again afterwards.
                stream.Close();
            }
        }
    }
}
