// A stand-in for the Unity engine: the keys the game reads.
namespace UnityEngine;

/// <summary>
/// The keys the game reads.
/// </summary>
public enum KeyCode {
	Equals,
	Plus,
	KeypadPlus,
	Minus,
	KeypadMinus
}
