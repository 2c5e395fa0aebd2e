/// <summary>
/// Component whose Start, Update and Main are all empty, so it adds no behaviour.
/// </summary>
[System.Serializable]
public class extraballeffect : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		return;
	}

	public virtual void Update()
	{
		return;
	}

	public virtual void Main()
	{
		return;
	}

}
