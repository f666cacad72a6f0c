using System;
using System.Drawing;

namespace Common.CBO
{
    /// <summary>
    /// Details of a member's current file; ImageSize has a value only for images.
    /// </summary>
    [Serializable]
    public class FileDetailInfo
    {
        public Size? ImageSize { get; set; }
    }
}
