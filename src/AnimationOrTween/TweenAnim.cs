namespace AnimationOrTween
{
	/// <summary>
	/// Specifies how tweening should play
	/// </summary>

	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}

	/// <summary>
	/// Direction that the tweening should take.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The values are the sign of the play direction. Toggle at 0 is the default.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// What to do with the objects with the DisableOnPlay script.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// DoNothing is 0, so it is the default.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	};

	/// <summary>
	/// Specify what to do at the end of the tweening process.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The signs match Direction, so -1 goes with Reverse and 1 with Forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	};
}
