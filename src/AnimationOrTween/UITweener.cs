using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Convenience enum that makes it possible to specify the direction the tween should play in.
	/// </summary>

	public enum Direction : int
	{
		/// <summary>
		/// Inverted direction.
		/// </summary>

		Reverse = -1,

		/// <summary>
		/// Continue playing in the current direction starting with the current time value.
		/// </summary>

		Toggle = 0,

		/// <summary>
		/// Normal direction.
		/// </summary>

		Forward = 1,
	}

	/// <summary>
	/// Disable condition lets you specify whether the game object should be disabled as the tween plays in a certain direction.
	/// </summary>

	public enum DisableCondition : int
	{
		/// <summary>
		/// Don't disable the object after finishing the tween.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Disable the object if the tween played in the forward direction and finished.
		/// </summary>

		DisableAfterForward = 1,

		/// <summary>
		/// Disable the object if the tween played in the reverse direction and finished.
		/// </summary>

		DisableAfterReverse = -1,
	}

	/// <summary>
	/// Different control types allow you to specify whether the tween should be prevented if the object is disabled.
	/// </summary>

	public enum EnableCondition : int
	{
		/// <summary>
		/// If the object is disabled, it will be enabled and then the tween will commence.
		/// </summary>

		EnableThenPlay = 1,

		/// <summary>
		/// Do nothing if the target object is disabled.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// Ignore the object's disabled state. The tween will play even if the object is disabled.
		/// </summary>

		IgnoreDisabledState = 2,
	}

	/// <summary>
	/// Ways in which a tween can be triggered when the notification method is used.
	/// </summary>

	public enum Trigger : int
	{
		/// <summary>
		/// The True and False variants fire only on that state of the event. The plain variants
		/// fire on both.
		/// </summary>
		OnClick = 0,
		OnHover = 1,
		OnPress = 2,
		OnHoverTrue = 3,
		OnHoverFalse = 4,
		OnPressTrue = 5,
		OnPressFalse = 6,
		/// <summary>
		/// Activate follows the checked state of a toggle-type control.
		/// </summary>
		OnActivate = 7,
		OnActivateTrue = 8,
		OnActivateFalse = 9,
		OnDoubleClick = 10,
		OnSelect = 11,
		OnSelectTrue = 12,
		OnSelectFalse = 13,
	}
}
