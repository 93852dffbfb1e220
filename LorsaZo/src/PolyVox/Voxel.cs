using PolyVoxCore;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics.PackedVector;

namespace LorsaZo.Entwicklung.PolyVox {
    /// <summary>
    /// Represents the current Voxel and the color palette its materials refer to.
    /// </summary>
    public class Voxel {

        /// <summary>
        /// The voxel and palette are static, so every instance and caller shares one current voxel
        /// and one 64-entry colour table.
        /// </summary>
        private static MaterialDensityPair62 pVoxel;
        private static Vector4[] pColors;
        public static Vector4[] Colors { get { return pColors; } }
        public static MaterialDensityPair62 CurrentVoxel { get { return pVoxel; } }

        private static bool pColorsLoaded = false;

        /// <summary>
        /// Resets the Voxel and creates an empty color table with 64 entries.
        /// </summary>
        public void Initialize() {
            Voxel.pVoxel = new MaterialDensityPair62(0, 0);
            Voxel.pColors = new Vector4[64];
        }

        /// <summary>
        /// Expects a palette texture with at least 64 pixels; loadColors reads only the first 64.
        /// </summary>
        public static void Initialize(Texture2D palette) {
            Voxel.pVoxel = new MaterialDensityPair62(0, 0);
            Voxel.pColors = new Vector4[64];
            Voxel.loadColors(palette);
        }

        public static void loadColors(Texture2D palette) {
            // Byte4 components convert to Vector4 in the 0..255 range, unlike Color.ToVector4,
            // which gives 0..1.
            Byte4[] pixels = new Byte4[palette.Width * palette.Height];
            palette.GetData(pixels);
            for (int i = 0; i < 64; i++) {
                Voxel.pColors[i] = pixels[i].ToVector4();
            }
            Voxel.pColorsLoaded = true;
        }

        public static void SetDensity(byte density) {
            Voxel.pVoxel.setDensity(density);
        }

        /// <summary>
        /// Thickness maps to density: none 0, thin 1, medium 2, thick 3. Other values leave the
        /// density unchanged.
        /// </summary>
        public static void SetDensity(VoxelThickness t) {
            switch (t) {
                case VoxelThickness.none:
                    Voxel.pVoxel.setDensity(0);
                    break;
                case VoxelThickness.thick:
                    Voxel.pVoxel.setDensity(3);
                    break;
                case VoxelThickness.thin:
                    Voxel.pVoxel.setDensity(1);
                    break;
                case VoxelThickness.medium:
                    Voxel.pVoxel.setDensity(2);
                    break;
            }
        }

        public static void SetColor(Color c) {
            if (pColorsLoaded) {
                //Color stretch and get the closest 
                //Diffenrence between value and new value is calculated by calculating the distance using the length of the two vectors
                //This one with the shortest distance is taken.
                Vector4 myColor = c.ToVector4();
                // Scales the 0..1 colour up to 0..255 so it is comparable with the palette entries
                // read as Byte4.
                myColor = Vector4.Multiply(myColor, 255f);
                byte closestColor = 0;
                // 585225 is 255 squared times 9, larger than any squared distance over four 0..255
                // channels (at most 260100), so the first entry always becomes the initial match.
                float min = 585225f;
                for(byte i = 0;i < 64;i++){
                    float distance = Vector4.DistanceSquared(myColor, Voxel.pColors[i]);
                    // Strict comparison keeps the lowest palette index when two entries are
                    // equally close.
                    if(distance < min){
                        min = distance;
                        closestColor = i;
                    }
                }
                Voxel.SetColor(closestColor);
            } else {
                // Without a loaded palette, material 0 is used.
                Voxel.SetColor(0);
            }
        }

        public static void SetColor(byte color) {
            pVoxel.setMaterial(color);
        }
    }
}
