using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// The tool that the player drags onto the child; it goes home when dropped.
/// </summary>
public class DrapItem : MonoBehaviour {
	public GameObject[] Help2 = new GameObject[0];
	// Home of the tool; GetLocalPosToUseDrap may set it again.
	public Vector3 posDefault;
	bool IsMove;
	bool destroy;

	void Awake () {
		posDefault = transform.localPosition;
	}

	void OnMouseDown () {
		if (Time.timeScale == 0) {
			return;
		}
		IsMove = true;
		ShowHelp(true);
	}

	void OnMouseDrag () {
		if (IsMove) {
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector3(pos.x, pos.y, transform.position.z);
		}
	}

	void OnMouseUp () {
		if (IsMove) {
			SetPosDefault_MoveEff(false);
		}
	}

	void ShowHelp (bool show) {
		foreach (GameObject help in Help2) {
			if (help != null) {
				help.SetActive(show);
			}
		}
	}

	/// <summary>
	/// Ends the drag for good: the collider is off until ActiveToPlay.Active.
	/// </summary>
	public void StopMove () {
		IsMove = false;
		ShowHelp(false);
		collider2D.enabled = false;
	}

	/// <summary>
	/// Moves back home; with des the object is destroyed once there.
	/// </summary>
	public void SetPosDefault_MoveEff (bool des) {
		IsMove = false;
		ShowHelp(false);
		destroy = des;
		TweenParms parm = new TweenParms();
		parm.Prop("localPosition", posDefault);
		HOTween.To(transform, 0.5f, parm).ApplyCallback(CallbackType.OnComplete, Kill);
	}

	void Kill () {
		if (destroy) {
			Destroy(gameObject);
		}
	}
}
