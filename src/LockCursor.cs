using UnityEngine;

[System.Serializable]
public partial class LockCursor : MonoBehaviour {

}
