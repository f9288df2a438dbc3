using System.Runtime.Serialization;
using UnityEngine;

public class Vector3SerializationSurrogate : ISerializationSurrogate {

	public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector) {
		// Vector3 is a struct, so obj holds a boxed copy; the unboxed copy must be returned or the
		// read values are lost.
		Vector3 a = (Vector3) obj;
		a.x = (float) info.GetValue("x", typeof(float));
		a.y = (float) info.GetValue("y", typeof(float));
		a.z = (float) info.GetValue("z", typeof(float));
		obj = a;
		return obj;
	}

	public void GetObjectData(object obj, SerializationInfo info, StreamingContext context) {
		Vector3 a = (Vector3) obj;
		// Key names here must match those read in SetObjectData, or loading throws on a missing
		// entry.
		info.AddValue("x", a.x);
		info.AddValue("y", a.y);
		info.AddValue("z", a.z);
	}
}
