using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PolyVoxCore;
using Convert = LorsaZo.Entwicklung.Core.Convert;

namespace PolyXNAx
{
    /// <summary>
    /// Voxelvolumen mit Grafikpuffern: hält ein SimpleVolumeMaterialDensityPair62 über einer festen
    /// Region und zeichnet dessen Oberfläche blockweise. Update extrahiert nur die Blöcke neu, die sich
    /// seit dem letzten Aufruf geändert haben.
    /// </summary>
    public class PolyXNAxVolume
    {
        // Feste Region von -128 bis 127 auf jeder Achse; Cursor und Kamera starten um den Ursprung
        private const int cLower = -128;
        private const int cSize = 256;
        // Kantenlänge eines Blocks; 16³ Voxel bleiben sicher unter 65536 Eckpunkten (16-Bit-Indizes)
        private const int cBlockSize = 16;
        private const int cBlocks = cSize / cBlockSize;
        // Die Farbpalette ist 8x8 Pixel groß; Material = Pixelindex, zeilenweise (wie Voxel.SetColor)
        private const int cPaletteSize = 8;

        private class Block
        {
            public VertexBuffer Vertices;
            public IndexBuffer Indices;
            public BoundingBox Bounds;
            public int PrimitiveCount;
        }

        private SimpleVolumeMaterialDensityPair62 pVolume;
        private HashSet<int> pDirty = new HashSet<int>();
        private Dictionary<int, Block> pBlocks = new Dictionary<int, Block>();

        public PolyXNAxVolume()
        {
            using (Vector3DInt32 lower = new Vector3DInt32(cLower, cLower, cLower))
            using (Vector3DInt32 upper = new Vector3DInt32(cLower + cSize - 1, cLower + cSize - 1, cLower + cSize - 1))
            using (Region region = new Region(lower, upper))
                pVolume = new SimpleVolumeMaterialDensityPair62(region);
        }

        #region Voxel setzen
        public void SetVoxel(Vector3 pos, MaterialDensityPair62 voxel)
        {
            using (Vector3DInt32 p = ToVoxel(pos))
                pVolume.setVoxelAt(p, voxel);
            MarkDirty(pos, pos, 0);
        }

        public void SetSphere(Vector3 center, int radius, MaterialDensityPair62 voxel)
        {
            using (Vector3DInt32 c = ToVoxel(center))
                pVolume.setSphereAt(c, radius, voxel);
            MarkDirty(center, center, radius);
        }

        public void SetBlock(Vector3 edgeA, Vector3 edgeB, MaterialDensityPair62 voxel)
        {
            using (Vector3DInt32 a = ToVoxel(edgeA))
            using (Vector3DInt32 b = ToVoxel(edgeB))
                pVolume.setBlockAt(a, b, voxel);
            MarkDirty(edgeA, edgeB, 0);
        }

        public void DrawLine(Vector3 from, Vector3 to, MaterialDensityPair62 voxel)
        {
            using (Vector3DInt32 a = ToVoxel(from))
            using (Vector3DInt32 b = ToVoxel(to))
                pVolume.DrawLine(a, b, voxel);
            MarkDirty(from, to, 0);
        }

        private static Vector3DInt32 ToVoxel(Vector3 pos)
        {
            return new Vector3DInt32((int)Math.Round(pos.X), (int)Math.Round(pos.Y), (int)Math.Round(pos.Z));
        }

        // Markiert alle Blöcke zwischen a und b (plus Rand), auch die Nachbarn, deren Flächen sich ändern
        private void MarkDirty(Vector3 a, Vector3 b, int border)
        {
            Vector3 min = Vector3.Min(a, b) - new Vector3(border + 1);
            Vector3 max = Vector3.Max(a, b) + new Vector3(border + 1);
            int[] lo = { ToBlock(min.X), ToBlock(min.Y), ToBlock(min.Z) };
            int[] hi = { ToBlock(max.X), ToBlock(max.Y), ToBlock(max.Z) };
            for (int x = lo[0]; x <= hi[0]; x++)
                for (int y = lo[1]; y <= hi[1]; y++)
                    for (int z = lo[2]; z <= hi[2]; z++)
                        pDirty.Add((z * cBlocks + y) * cBlocks + x);
        }

        private static int ToBlock(float c)
        {
            int block = ((int)Math.Round(c) - cLower) / cBlockSize;
            return Math.Max(0, Math.Min(cBlocks - 1, block));
        }
        #endregion

        /// <summary>
        /// Extrahiert die Oberfläche der geänderten Blöcke und legt ihre Vertex- und Indexpuffer neu an.
        /// </summary>
        public void Update(GraphicsDevice device)
        {
            foreach (int key in pDirty)
            {
                Block old;
                if (pBlocks.TryGetValue(key, out old))
                {
                    old.Vertices.Dispose();
                    old.Indices.Dispose();
                    pBlocks.Remove(key);
                }
                Block block = Extract(device, key);
                if (block != null)
                    pBlocks[key] = block;
            }
            pDirty.Clear();
        }

        private Block Extract(GraphicsDevice device, int key)
        {
            int x = cLower + key % cBlocks * cBlockSize;
            int y = cLower + key / cBlocks % cBlocks * cBlockSize;
            int z = cLower + key / (cBlocks * cBlocks) * cBlockSize;

            using (Vector3DInt32 lower = new Vector3DInt32(x, y, z))
            using (Vector3DInt32 upper = new Vector3DInt32(x + cBlockSize - 1, y + cBlockSize - 1, z + cBlockSize - 1))
            using (Region region = new Region(lower, upper))
            using (SurfaceMeshPositionMaterialNormal mesh = new SurfaceMeshPositionMaterialNormal())
            using (SurfaceExtractorSimpleVolumeMaterialDensityPair62 extractor = new SurfaceExtractorSimpleVolumeMaterialDensityPair62(pVolume, region, mesh))
            {
                extractor.execute();

                uint vertexCount = mesh.getNoOfVertices();
                uint indexCount = mesh.getNoOfIndices();
                if (indexCount == 0)
                    return null;

                VertexPositionNormalTexture[] vertices = new VertexPositionNormalTexture[vertexCount];
                for (uint i = 0; i < vertexCount; i++)
                {
                    int material = (int)mesh.getVertexMaterial(i);
                    Vector2 texel = new Vector2((material % cPaletteSize + 0.5f) / cPaletteSize, (material / cPaletteSize + 0.5f) / cPaletteSize);
                    using (Vector3DFloat position = mesh.getVertexPosition(i))
                    using (Vector3DFloat normal = mesh.getVertexNormal(i))
                        vertices[i] = new VertexPositionNormalTexture(Convert.Vector3DFloatToVector3(position), Convert.Vector3DFloatToVector3(normal), texel);
                }

                // PolyVox liefert Dreiecke gegen den Uhrzeigersinn, XNA zeichnet Vorderseiten im Uhrzeigersinn
                ushort[] indices = new ushort[indexCount];
                for (uint i = 0; i < indexCount; i += 3)
                {
                    indices[i] = (ushort)mesh.getIndex(i);
                    indices[i + 1] = (ushort)mesh.getIndex(i + 2);
                    indices[i + 2] = (ushort)mesh.getIndex(i + 1);
                }

                Block block = new Block();
                block.Vertices = new VertexBuffer(device, typeof(VertexPositionNormalTexture), vertices.Length, BufferUsage.WriteOnly);
                block.Vertices.SetData(vertices);
                block.Indices = new IndexBuffer(device, IndexElementSize.SixteenBits, indices.Length, BufferUsage.WriteOnly);
                block.Indices.SetData(indices);
                block.Bounds = new BoundingBox(new Vector3(x, y, z) - new Vector3(0.5f), new Vector3(x, y, z) + new Vector3(cBlockSize - 0.5f));
                block.PrimitiveCount = indices.Length / 3;
                return block;
            }
        }

        /// <summary>
        /// Zeichnet die Blöcke, die das Sichtfeld der Kamera berührt, mit dem übergebenen Effekt.
        /// </summary>
        public void Draw(GraphicsDevice device, BoundingFrustum frustum, BasicEffect effect)
        {
            foreach (Block block in pBlocks.Values)
            {
                if (!frustum.Intersects(block.Bounds))
                    continue;

                device.SetVertexBuffer(block.Vertices);
                device.Indices = block.Indices;
                foreach (EffectPass pass in effect.CurrentTechnique.Passes)
                {
                    pass.Apply();
                    device.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, block.PrimitiveCount);
                }
            }
        }
    }
}
