using UnityEngine;

/// <summary>
/// Sits beside a vehicle's NavMeshAgent; DinoCollider switches it off when the vehicle is hit.
/// </summary>
public class NaviMeshManager : MonoBehaviour {
}
