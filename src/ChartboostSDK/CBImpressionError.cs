using UnityEngine;

namespace ChartboostSDK {
/// <summary>
/// The values are set explicitly so they match the numeric error codes. No member has the value 7,
/// so a cast from 7 gives an unnamed value.
/// </summary>
public enum CBImpressionError
{
	/// An internal error occured while attempting to show the ad, such as a memory allocation failure.
	Internal				= 0,
	
	/// The ad could not be shown because there is no internet connectivity on the device.
	InternetUnavailable		= 1,
	
	/// The ad could not be shown because there are more than 3 ads actively being shown in the application. Only 3 instances of the Chartboost view/activity can be stacked on top of each other at any given time.
	TooManyConnections		= 2,
	
	/// The ad could not be shown because of the device orientation restrictions put in place by the account executive.
	WrongOrientation		= 3,
	
	/// The ad could not be shown because of a special first session restriction put in place by the account executive.
	FirstSessionInterstitialsDisabled		= 4,
	
	/// The ad could not be shown because of a network failure. Response code from the server will be available in the NSError.
	NetworkFailure			= 5,
	
	/// There was no suitable ad available to show. This could be because the application does not have an active campaign, or all active campaigns have exhausted their budget. Response code from the server will be available in the NSError.
	NoAdFound				= 6,
	
	/// An interstitial that was requested is already showing on the device. This can happen if you hide the device status bar when interstitial are shown.
	ImpressionAlreadyVisible		= 8,
	
	/// The ad could not be shown because the host activity is null.
	NoHostActivity			= 9,
	
	/// The user cancelled displaying the requested ad.
	UserCancellation		= 10
};
}
