/*
 * Destroys its own GameObject as soon as the component awakes.
 */
using UnityEngine;

[AddComponentMenu("NGUIParticleFX/NcEffectAction/NcDontActive")]

public class NcDontActive : NcEffectBehaviour
{
    void Awake()
    {
        Destroy( gameObject );
    }
    
    void OnEnable()
    {
    }
}
