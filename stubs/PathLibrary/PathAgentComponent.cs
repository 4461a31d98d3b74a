// Stand-in for the AI path and steering library's path agent. The chase needs no planned path, so
// no request is ever active; cancelling is safe at any time.
using UnityEngine;

public class PathAgentComponent : MonoBehaviour
{
	private bool activeRequest;

	public virtual bool HasActiveRequest()
	{
		return activeRequest;
	}

	public virtual void CancelActiveRequest()
	{
		activeRequest = false;
	}
}
