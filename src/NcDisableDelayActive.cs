/*
 * Empty component, listed in the editor's component menu.
 */
using UnityEngine;

[AddComponentMenu("NGUI/NcEffectAction/NcDisableDelayActive")]
public class NcDisableDelayActive : MonoBehaviour
{
}
