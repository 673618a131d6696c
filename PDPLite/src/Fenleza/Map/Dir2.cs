/*
 * Four grid directions, listed clockwise starting from Left.
 */
namespace Fenleza.Map {
	enum Dir2 {
		Left, Up, Right, Down
	}
}
