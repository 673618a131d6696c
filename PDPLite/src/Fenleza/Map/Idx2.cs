/*
 * A mutable 2d integer index whose neighbour properties return fresh copies, while the Go methods
 * shift this instance in place. Up adds one to y and Down subtracts one. IsValid only checks that
 * both members are non-negative, so Invalidate's -1,-1 always fails it and Reset's 0,0 passes.
 * Because it is a class, an in-place move is seen by every holder of the same reference.
 */
namespace Fenleza.Map
{
    /// <summary>
    /// A simple 2d index to make the edge tracking code a bit more readable
    /// </summary>
    internal class Idx2
    {
        /// <summary>
        /// horizontal component, changed by Left, Right and the horizontal Go methods; public with
        /// no bounds checks.
        /// </summary>
        public int x;
        public int y;
        /// <summary>
        /// return a new copy of this index 1 to the right
        /// </summary>
        public Idx2 Right { get { return new Idx2(x + 1, y); } }
        /// <summary>
        /// return a new copy of this index 1 to the left
        /// </summary>
        public Idx2 Left { get { return new Idx2(x - 1, y); } }
        /// <summary>
        /// return a new copy of this index 1 up
        /// </summary>
        public Idx2 Up { get { return new Idx2(x, y + 1); } }
        /// <summary>
        /// return a new copy of this index 1 down
        /// </summary>
        public Idx2 Down { get { return new Idx2(x, y - 1); } }

        /// <summary>
        /// constructor
        /// </summary>
        public Idx2() { }
        /// <summary>
        /// constructor, sets values
        /// </summary>
        public Idx2(int i, int j) { x = i; y = j; }

        /// <summary>
        /// return true if the index members are zero or greater
        /// </summary>
        public bool IsValid { get { return x >= 0 && y >= 0; } }

        /// <summary>
        /// modify the index to be 1 to the left
        /// </summary>
        public void GoLeft()
        {
            // from x 0 this gives -1, so IsValid turns false.
            --x;
        }

        /// <summary>
        /// modify the index to be 1 to the right
        /// </summary>
        public void GoRight()
        {
            ++x;
        }
        /// <summary>
        /// modify the index to be 1 up
        /// </summary>
        public void GoUp()
        {
            // from (2,3) this gives (2,4), the same position the Up property returns.
            ++y;
        }
        /// <summary>
        /// modify the index to be 1 down
        /// </summary>
        public void GoDown()
        {
            // from y 0 this gives -1, which also makes IsValid false.
            --y;
        }
        /// <summary>
        /// set values to something which can't possibly be valid
        /// </summary>
        public void Invalidate() { x = -1; y = -1; }
        /// <summary>
        /// set values to 0,0
        /// </summary>
        public void Reset() { x = 0; y = 0; }
    }
}
