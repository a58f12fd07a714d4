using UnityEngine;

[System.Serializable]
public partial class LevelLoadFade1 : MonoBehaviour {

}
