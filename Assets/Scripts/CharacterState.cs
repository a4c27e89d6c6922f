using UnityEngine;

/// <summary>
/// Gives each movement state a fixed number, so the order and values must stay the same for
/// anything that stores or compares them.
/// </summary>
public enum CharacterState
{
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4
}

// The enum flag for the different movement states a character can have relative
// to its initial jump direction and speed - this may be overwritten by
// external movement controllers.
public enum MovementTransferOnJump {
	None = 0, // The character will end a jump as if nothing happened
	InitTransfer = 1, // The character will copy the jump direction and speed
	PermaTransfer = 2, // The character will copy the jump direction and speed, while in the air the player
					  // can still change horizontal speed
	PermaLocked = 3 // The character will copy the jump direction and speed and keep it locked while airborne
					  // - only use this setting if you can always guarantee a correct landing!
}
