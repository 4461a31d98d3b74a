// Stand-in for the AI path and steering library's navigation agent: no request is ever made here,
// so cancelling is safe at any time.
using UnityEngine;

public class NavigationAgentComponent : MonoBehaviour
{
	public virtual void CancelActiveRequest()
	{
	}
}
