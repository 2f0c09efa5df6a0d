// Stand-in for the Unity engine: KeyCode, keyboard keys and mouse buttons (Unity's values).
namespace UnityEngine
{
	public enum KeyCode
	{
		Space = 32,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y,
		RightArrow = 275,
		LeftArrow = 276,
		F1 = 282, F2, F3, F4, F5,
		Mouse0 = 323
	}
}
