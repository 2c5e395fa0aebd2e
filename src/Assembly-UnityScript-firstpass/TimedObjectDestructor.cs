/// <summary>
/// On Awake it schedules DestroyNow after timeOut seconds, which destroys this game object and, if
/// detachChildren is set, first unparents the children so they survive.
/// </summary>
[System.Serializable]
public class TimedObjectDestructor : UnityEngine.MonoBehaviour
{
	public float timeOut = 1f;
	public bool detachChildren = false;

	public virtual void Awake()
	{
		this.Invoke("DestroyNow", this.timeOut);
		return;
	}

	public virtual void DestroyNow()
	{
		if (this.detachChildren == true)
		{
			base.transform.DetachChildren();
		}
		UnityEngine.Object.DestroyObject(base.gameObject);
		return;
	}

	public virtual void Main()
	{
		return;
	}

}
