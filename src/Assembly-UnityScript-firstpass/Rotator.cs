/// <summary>
/// Exposes two speed values, but both methods return immediately, so nothing moves.
/// </summary>
[System.Serializable]
public class Rotator : UnityEngine.MonoBehaviour
{
	public float rotationSpeed = 50;
	public float speed = 100;

	public virtual void FixedUpdate()
	{
		return;
	}

	public virtual void Main()
	{
		return;
	}

}
