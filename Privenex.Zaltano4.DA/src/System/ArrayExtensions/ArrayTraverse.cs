/*
 * Walks every index tuple of an array of any rank like an odometer: Position starts at all zeros,
 * and each Step advances the first dimension fastest, returning false once every index is at its
 * maximum.
 */
namespace System.ArrayExtensions
{
    internal class ArrayTraverse
    {
        public int[] Position;
        private int[] maxLengths;

        public ArrayTraverse(Array array)
        {
            this.maxLengths = new int[array.Rank];
            for (int i = 0; i < array.Rank; ++i)
            {
                // Stores the highest valid index, so a dimension of length 3 gives 2.
                this.maxLengths[i] = array.GetLength(i) - 1;
            }
            this.Position = new int[array.Rank];
        }

        public bool Step()
        {
            for (int i = 0; i < this.Position.Length; ++i)
            {
                if (this.Position[i] < this.maxLengths[i])
                {
                    this.Position[i]++;
                    // This is the carry step: a 2x3 array goes
                    // {0,0},{1,0},{0,1},{1,1},{0,2},{1,2}, and then Step returns false.
                    for (int j = 0; j < i; j++)
                    {
                        this.Position[j] = 0;
                    }
                    return true;
                }
            }
            return false;
        }
    }
}
