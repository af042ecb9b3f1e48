namespace LordeNo
{
    public class DataSetStartingLocation
    {
        public int StartX { get; set; }
        public int StartY { get; set; }

        /// <summary>
        /// Both coordinates default to 1 when a caller omits them.
        /// </summary>
        public DataSetStartingLocation(int instStartX = 1, int instStartY = 1)
        {
            StartX = instStartX;
            StartY = instStartY;
        }
    }
}
