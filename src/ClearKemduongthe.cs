/// <summary>
/// The body lotion soaks in the same way as the face cream.
/// </summary>
public class ClearKemduongthe : ClearKemduong {

	void Awake () {
		TagKem = "Kemduongthe";
	}
}
