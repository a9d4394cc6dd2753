// Stand-in for Loom (UnityGems thread helper): only named (by the script bridge).
using UnityEngine;

public partial class Loom : MonoBehaviour
{
}
