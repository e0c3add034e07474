/*
 * Gives an object a limited life: at start it is shifted by PositionOffset and may get random
 * rotation parts, and once LifeTime seconds have passed it spawns SpawnEnd, if set, at its pose
 * and destroys itself, while any attached Light's intensity changes by LightIntensityMult per
 * second.
 */
using System;
using UnityEngine;

[Serializable]
public partial class ParticleSetting : MonoBehaviour
{
	public float LightIntensityMult, LifeTime;
	private float timetemp;
	public Vector3 PositionOffset;
	public bool RandomRotation;
	public GameObject SpawnEnd;
	
	public ParticleSetting()
	{
		LightIntensityMult = -0.5f;
		LifeTime = 1;
	}
	
	public virtual void Start()
	{
		timetemp = Time.time;
		this.gameObject.transform.position = this.gameObject.transform.position + PositionOffset;
		if(RandomRotation)
		{
			Quaternion rotX = this.gameObject.transform.rotation;
			rotX.x = UnityEngine.Random.rotation.x;
			this.gameObject.transform.rotation = rotX;
			Quaternion rotY = this.gameObject.transform.rotation;
			rotY.y = UnityEngine.Random.rotation.y;
			this.gameObject.transform.rotation = rotY;
			Quaternion rotZ = this.gameObject.transform.rotation;
			rotZ.z = UnityEngine.Random.rotation.z;
			this.gameObject.transform.rotation = rotZ;
		}
	}
	
	public virtual void Update()
	{
		if(!(Time.time <= (timetemp + LifeTime)))
		{
			if(SpawnEnd)
			{
				UnityEngine.Object.Instantiate(SpawnEnd, this.transform.position, this.transform.rotation);
			}
			UnityEngine.Object.Destroy(this.gameObject);
		}
		// With the default -0.5, a light of intensity 1 fades to about 0.5 over the default
		// one-second life.
		if(this.gameObject.GetComponent<Light>())
		this.GetComponent<Light>().intensity = this.GetComponent<Light>().intensity + LightIntensityMult * Time.deltaTime;
	}
	
	public virtual void Main()
	{
	}
}
