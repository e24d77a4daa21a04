/*
 * Shows speed lines once forward input or a touch has been held for over three seconds during
 * GameStart, and hides them otherwise. Singer mode writes alpha and a random offset into this
 * object's material; global mode sets one global shader float instead.
 */
using System.Collections;
using UnityEngine;

public class speedlinectrl : MonoBehaviour
{
    public enum mytype { singer, global }
    public mytype m_type;
    public Material mat;
    float _inputTime = 0f;
    void Start()
    {
        if (m_type == mytype.singer)
        {
            // Renderer.material gives this object its own material instance.
            mat = gameObject.renderer.material;
        }
    }

    void LateUpdate()
    {
		if (Input.GetAxis("Vertical")>0||Input.touchCount>0)
		{
			_inputTime += Time.deltaTime;
		}
		else
		{
			// Any frame without input resets the timer, so the input must be unbroken.
			_inputTime = 0f;
		}

        switch (m_type)
        {
            case mytype.singer:
                if (GameState.m_currentState == GameState._currentState.GameStart)
                {
                    if (_inputTime > 3f)
                    {
                        // A new coroutine starts every frame past three seconds, and each one
                        // applies its values one second later.
                        StartCoroutine(ShowLinesLater());
                    }
                    else
                    {
                        mat.SetFloat("_alpha", 0f);
                        mat.SetFloat("_randomValue", 0f);
                    }
                }
                else
                {
                    mat.SetFloat("_alpha", 0f);
                    mat.SetFloat("_randomValue", 0f);
                }
                break;
            case mytype.global:
                if (GameState.m_currentState == GameState._currentState.GameStart)
                {
                    if (_inputTime > 3f)
                    {
                        // Lerp clamps to 0..1, so alpha rises from 0 at 3 s to 2 at 4 s; 3.5 s
                        // gives 1.
                        Shader.SetGlobalFloat("_GlobalAlpha", Mathf.Lerp(0f, 2f, _inputTime - 3f));
                    }
                    else
                    {
                        Shader.SetGlobalFloat("_GlobalAlpha", 0f);
                    }
                }
                else
                {
                    Shader.SetGlobalFloat("_GlobalAlpha", 0f);
                }
                break;
            default:
                break;
        }
    }
    IEnumerator ShowLinesLater()
    {
        yield return new WaitForSeconds(1f);
        // This is the integer overload, so the value is from -10 to 9.
        mat.SetFloat("_randomValue", Random.Range(-10, 10));
        mat.SetFloat("_alpha", Mathf.Lerp(0f, 2f, _inputTime - 3f));
    }
}
