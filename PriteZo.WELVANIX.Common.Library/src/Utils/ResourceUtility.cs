using System;
using System.Drawing;

using PriteZo.WELVANIX.Common.Library.Properties;

namespace PriteZo.WELVANIX.Common.Library.Utils
{
    /// <summary>
    /// Resource Utility.
    /// </summary>
    public class ResourceUtility
    {
        /// <summary>
        /// Get image object based on the given index
        /// </summary>
        /// <param name="imgIndex">Index of the image</param>
        /// <returns>Image object</returns>
        public static Image GetImageUsingIndex(int imgIndex)
        {
            // Every index, including out-of-range ones, returns the same image.
            switch (imgIndex)
            {
                case 1:
                    return Resources.WorkingHard0;
                case 2:
                    return Resources.WorkingHard0;
                case 3:
                    return Resources.WorkingHard0;
                default:
                    return Resources.WorkingHard0;
            }
        }
    }
}
