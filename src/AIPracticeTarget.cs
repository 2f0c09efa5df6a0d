/*
 * An AITemplate subclass with no members of its own, so it behaves exactly as the base does.
 */
using UnityEngine;

public class AIPracticeTarget : AITemplate {

	// ============================================================================================

}
