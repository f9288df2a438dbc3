using System.Runtime.Serialization;
using UnityEngine;

public class Vector3SerializationSurrogate : ISerializationSurrogate {

	public object SetObjectData(object A, SerializationInfo B, StreamingContext AB, ISurrogateSelector BB) {
		// Vector3 is a struct, so A holds a boxed copy; the unboxed copy must be returned or the
		// read values are lost.
		Vector3 a = (Vector3) A;
		a.x = (float) B.GetValue("x", typeof(float));
		a.y = (float) B.GetValue("y", typeof(float));
		a.z = (float) B.GetValue("z", typeof(float));
		A = a;
		return A;
	}

	public void GetObjectData(object A, SerializationInfo B, StreamingContext AB) {
		Vector3 a = (Vector3) A;
		// Key names here must match those read in SetObjectData, or loading throws on a missing
		// entry.
		B.AddValue("x", a.x);
		B.AddValue("y", a.y);
		B.AddValue("z", a.z);
	}
}
