/*
 * Adds a component that links a GameObject to a parent. It forwards runtime effect-speed changes
 * to that linked object through AdjustSpeedRuntime.
 */
using UnityEngine;

[AddComponentMenu("NGUI/NcEffectAction/NcDetachObject")]
public class NcDetachObject : NcEffectBehaviour
{
    public GameObject m_LinkGameObject;
    
    static public NcDetachObject Create( GameObject parentObj, GameObject linkObject )
    {
        NcDetachObject obj = parentObj.AddComponent<NcDetachObject>();
        obj.m_LinkGameObject = linkObject;
        return obj;
    }
    
    public override void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime )
    {
        // Speed changes made outside runtime are ignored.
        if( bRuntime )
            AdjustSpeedRuntime( m_LinkGameObject, fSpeedRate );
    }
}
