using UnityEngine;

/// <summary>
/// Shows its notification on Start; Hide takes it down early.
/// </summary>
public class NotificationSender : MonoBehaviour {

	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private Notification _notification;

	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected virtual void Start() {
		_notification.Show();
	}


	protected void Hide() {
		_notification.Hide();
	}
}
