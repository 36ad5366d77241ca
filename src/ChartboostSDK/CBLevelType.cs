namespace ChartboostSDK
{
    /// <summary>
    /// These enumerations are used as parameters for Chartboost level achievement methods.
    /// </summary>
	public enum CBLevelType
	{
        /// <summary>
        /// The user's highest level.
        /// </summary>
		HIGHEST_LEVEL_REACHED = 1,
        
        /// <summary>
        /// The user's current area in the game.
        /// </summary>
		CURRENT_AREA,
        
        /// <summary>
        /// The user's character level.
        /// </summary>
        CHARACTER_LEVEL,
        
        /// <summary>
        /// A user's level, non-specific to the above types.
        /// </summary>
		OTHER_SEQUENTIAL,
        
        /// <summary>
        /// A user's level, non-specific to the above types & not sequential.
        /// 
        /// For example, a user may make some form of game choice.  That choice can be recorded using the
        /// other non-sequential achievement.  Pass in OTHER_NONSEQUENTIAL to record this non-sequential 
        /// achievement on the Chartboost backend.
        /// </summary>
		OTHER_NONSEQUENTIAL,
	}
}
