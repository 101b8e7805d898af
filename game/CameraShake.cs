using UnityEngine;

/// <summary>
/// Shakes around the local position taken on enable; move the camera only while disabled or the
/// shake resets it.
/// </summary>
public class CameraShake : MonoBehaviour {
	
	// Transform of the camera to shake. Grabs the gameObject's transform
	// if null.
	public Transform camTransform;
	
	// How long the object should shake for.
	public float shake = 0f;
	
	// Amplitude of the shake. A larger value shakes the camera harder.
	public float shakeAmount = 0.2f;
	public float decreaseFactor = 0.5f;
	
	private Vector3 originalPos;
	
	void Awake()
	{
		if (camTransform == null)
		{
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}
	
	void OnEnable()
	{
		originalPos = camTransform.localPosition;
	}
	
	void Update()
	{
		if (shake > 0)
		{
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			 
			// Shake is a time budget: with decreaseFactor 0.5, shake 1 lasts 2 seconds.
			shake -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			// Clamps a negative remainder and snaps the camera back every frame while idle.
			shake = 0f;
			camTransform.localPosition = originalPos;
		}
	}
}
