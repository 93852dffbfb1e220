// Plain stand-in for Coding4Fun's ScaleTo helper (Coding4Fun.Kinect.Wpf): maps a joint from
// skeleton space (metres) to image space (pixels).
using Microsoft.Research.Kinect.Nui;

namespace Coding4Fun.Kinect.Wpf
{
    public static class SkeletalExtensions
    {
        /// <summary>
        /// x in -maxSkeletonX..+maxSkeletonX becomes 0..width; y in +maxSkeletonY..-maxSkeletonY
        /// becomes 0..height (downwards). Both are clamped to the image; Z and W stay as they are.
        /// </summary>
        public static Joint ScaleTo(this Joint joint, int width, int height, float maxSkeletonX, float maxSkeletonY)
        {
            Vector p = joint.Position;
            p.X = Clamp((p.X + maxSkeletonX) / (2 * maxSkeletonX) * width, width);
            p.Y = Clamp((maxSkeletonY - p.Y) / (2 * maxSkeletonY) * height, height);
            joint.Position = p;
            return joint;
        }

        private static float Clamp(float value, int max)
        {
            if (value < 0) return 0;
            if (value > max) return max;
            return value;
        }
    }
}
