// A stand-in for the Unity engine: where an object stands.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// An object's place and turn under its parent. Scale takes no part in world positions.
/// </summary>
public class Transform : Component {
	internal List<Transform> children = new List<Transform>();
	Transform parentTransform;
	public Vector3 localPosition;
	public Quaternion localRotation = Quaternion.identity;
	public Vector3 localScale = new Vector3(1, 1, 1);

	/// <summary>
	/// Setting it keeps the world position and rotation.
	/// </summary>
	public Transform parent {
		get { return parentTransform; }
		set
		{
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			if(parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = value;
			if(value != null)
				value.children.Add(this);
			position = worldPosition;
			rotation = worldRotation;
		}
	}

	public Vector3 position {
		get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
		set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
	}

	public Quaternion rotation {
		get { return parent == null ? localRotation : parent.rotation * localRotation; }
		set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
	}

	public Vector3 eulerAngles {
		set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
	}

	/// <summary>
	/// Moves along the object's own axes.
	/// </summary>
	public void Translate (Vector3 translation)
	{
		position = position + rotation * translation;
	}

	/// <summary>
	/// The direct child of that name, active or not, else null.
	/// </summary>
	public Transform Find (string name)
	{
		return children.Find(child => child.gameObject.name == name);
	}

	public Transform FindChild (string name)
	{
		return Find(name);
	}
}
