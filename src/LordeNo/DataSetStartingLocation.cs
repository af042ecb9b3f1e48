/*
 * Holds a mutable X/Y starting position, with both coordinates defaulting to 1 when the
 * constructor gets no arguments.
 */
namespace LordeNo
{
    public class DataSetStartingLocation
    {
        public int StartX { get; set; }
        public int StartY { get; set; }

        public DataSetStartingLocation(int intStartX = 1, int intStartY = 1)
        {
            StartX = intStartX;
            StartY = intStartY;
        }
    }
}
