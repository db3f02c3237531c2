/*
 * Unit tests for the framework's non-UI parts: the Graph curve helpers, Vector3D arithmetic and
 * serialization, Transform matrices, and the fixed-point ImageTransform. Each test builds its own
 * inputs and checks exact outputs. Near compares float arrays to four decimal places wherever trig
 * or inversion makes exact equality fragile. Written captures what a DataOutputStream produces so
 * that serialization can be compared byte for byte.
 */
using System;
using System.Linq;
using java.io;
using bririlin.unity.graph;
using bririlin.unity.m3d4.util3d;
using bririlin.unity.ui;
using Xunit;

// フレームワークの非 UI 部分 (計算、Java 互換ストリーム、文字列、レコードストア)
public class FrameworkCoreTests {
	/// <summary>
	/// Runs the writer against a fresh DataOutputStream over an in-memory buffer and returns the
	/// bytes it produced. Close comes before ToByteArray so the stream is finished before the bytes
	/// are taken.
	/// </summary>
	static byte[] Written(Action<DataOutputStream> write) {
		ByteArrayOutputStream bytes = new ByteArrayOutputStream();
		DataOutputStream dos = new DataOutputStream(bytes);
		write(dos);
		dos.Close();
		return bytes.ToByteArray();	// Close の後でも取れる
	}

	/// <summary>
	/// TransVector works on its arguments by ref, so the transformed point is read back out of x, y
	/// and z.
	/// </summary>
	static float[] Apply(Transform t, float x, float y, float z) {
		t.TransVector(ref x, ref y, ref z);
		return new[] { x, y, z };
	}

	/// <summary>
	/// Lengths must match. Each element is then compared rounded to 4 decimal places.
	/// </summary>
	static void Near(float[] expected, float[] actual) {
		Assert.Equal(expected.Length, actual.Length);
		for (int i = 0; i < expected.Length; i++) {
			Assert.Equal(expected[i], actual[i], 4);
		}
	}

	[Fact]
	public void GraphBezierIsQuadraticIn12BitSteps() {
		// Step 1024 of 4096 is t = 0.25. That gives x = 2·0.25·0.75·50 + 0.25²·100 = 25 and y =
		// 2·0.25·0.75·100 = 37.5, which the int version truncates to 37. Step 4096 lands exactly
		// on the end point.
		Assert.Equal(new[] { 25, 37 }, Graph.Bezier(0, 0, 50, 100, 100, 0, 1024));
		Assert.Equal(new[] { 100, 0 }, Graph.Bezier(0, 0, 50, 100, 100, 0, 4096));
		Assert.Equal(new[] { 25f, 37.5f }, Graph.BezierF(0, 0, 50, 100, 100, 0, 1024));
	}

	[Fact]
	public void GraphLerpEasesOut() {
		// Equal steps give shrinking gains (181, then 164, then 145), so the value eases toward
		// 1000. The reversed case from 100 to 0 is 30 after 2 of 4 steps.
		Assert.Equal(new[] { 0, 181, 345, 490 }, new[] { 0, 1, 2, 3 }.Select(f => Graph.Lerp(0, 1000, 10, f)));
		Assert.Equal(30, Graph.Lerp(100, 0, 4, 2));
		// A step at or beyond the count, and a one-step lerp, all return the end value.
		Assert.Equal(new[] { 150, 150, 150 }, new[] { Graph.Lerp(0, 150, 5, 5), Graph.Lerp(0, 150, 5, 9), Graph.Lerp(0, 150, 1, 1) });
	}

	[Fact]
	public void GraphEasingBulgesBySineInDegreesAndClamps() {
		// Frames -1 and 11 fall outside 0..10 and clamp to the start and end values; at frame 5
		// the curve is already at 81.
		Assert.Equal(new[] { 0, 0, 19, 38, 55, 70, 81, 90, 95, 98, 99, 100, 100 },
			Enumerable.Range(-1, 13).Select(f => Graph.Easing(0, 100, 10, f, 100)));
		// With bulge 300 the result at frame 5 is held at 100, the end value.
		Assert.Equal(100, Graph.Easing(0, 100, 10, 5, 300));
		// Swapping the ends mirrors the curve: 100 − 81.8 truncates to 18.
		Assert.Equal(18, Graph.Easing(100, 0, 10, 5, 100));
		Assert.Equal(0.8183099f, Graph.Easing(0f, 1f, 10f, 5f, 100f), 5);
	}

	[Fact]
	public void Vector3DArithmeticCrossAndNormalize() {
		Vector3D a = new Vector3D(1, 2, 3), b = new Vector3D(4, 5, 6);
		Vector3D sum = a + b, diff = b - a, c = new Vector3D();
		// For (1,2,3)×(4,5,6) the cross product is (2·6−3·5, 3·4−1·6, 1·5−2·4) = (−3, 6, −3), and
		// the dot product is 4+10+18 = 32.
		c.Cross(a, b);
		Assert.Equal(new[] { 5f, 7f, 9f, 3f, 3f, 3f, -3f, 6f, -3f },
			new[] { sum.GetX(), sum.GetY(), sum.GetZ(), diff.GetX(), diff.GetY(), diff.GetZ(), c.GetX(), c.GetY(), c.GetZ() });
		Assert.Equal(32f, Vector3D.Dot(a, b));
		Vector3D n = new Vector3D(3, 0, 4);
		// (3,0,4) has length 5, so it scales to (0.6, 0, 0.8). A zero-length vector has no
		// direction and throws.
		n.Normalize();
		Near(new[] { 0.6f, 0f, 0.8f }, new[] { n.GetX(), n.GetY(), n.GetZ() });
		Assert.Throws<ArithmeticException>(() => new Vector3D().Normalize());
	}

	[Fact]
	public void Vector3DSerializesAsBigEndianFloats() {
		byte[] data = Written(d => new Vector3D(1, 2, 3).Serialize(d));
		// The bytes are compared to a fixed expected stream, then read back into a new vector to
		// check the round trip.
		Assert.Equal(Convert.FromHexString("3F8000004000000040400000"), data);
		Vector3D back = new Vector3D();
		back.Deserialize(new ByteArrayInputStream(data));
		Assert.Equal(new[] { 1f, 2f, 3f }, new[] { back.GetX(), back.GetY(), back.GetZ() });
	}

	[Fact]
	public void TransformComposesLastOperationFirst() {
		Transform t = new Transform();
		// Translate then Scale means the point is scaled first, (1,1,1) → (2,2,2), and then moved
		// by 10 in x, giving (12,2,2).
		t.Translate(10, 0, 0);
		t.Scale(2, 2, 2);
		Near(new[] { 12f, 2f, 2f }, Apply(t, 1, 1, 1));
		Transform r = new Transform();
		// The axis (0,0,2) is not unit length, yet the result is an exact quarter turn: (0,1,0) →
		// (−1,0,0).
		r.Rotate(0, 0, 2, 90);
		Near(new[] { -1f, 0f, 0f }, Apply(r, 0, 1, 0));
	}

	[Fact]
	public void TransformLookAtViewsFromPosition() {
		Transform t = new Transform();
		t.LookAt(new Vector3D(0, 0, 5), new Vector3D(0, 0, 0), new Vector3D(0, 2, 0));
		float[] m = new float[16];
		t.Get(m);
		Near(new float[] { 1, 0, 0, 0, 0, -1, 0, 0, 0, 0, -1, 5, 0, 0, 0, 1 }, m);
		t.LookAt(new Vector3D(0, 0, 5), new Vector3D(0, 0, 0), new Vector3D(0, 1, 1));	// 上が視線に斜め
		t.Get(m);
		// This is the same matrix as with up (0,2,0), so only the part of up across the viewing
		// direction affects the result.
		Near(new float[] { 1, 0, 0, 0, 0, -1, 0, 0, 0, 0, -1, 5, 0, 0, 0, 1 }, m);
	}

	[Fact]
	public void TransformTimesItsInverseIsIdentity() {
		Transform t = new Transform();
		t.Translate(5, -6, 7);
		t.Rotate(1, 2, 3, 40);
		t.Scale(2, 3, 0.5f);
		// Invert runs on a copy so that t stays intact for the round-trip check and the product
		// check.
		Transform inv = new Transform(t);
		inv.Invert();
		float[] p = Apply(t, 3, 4, 5);
		Near(new[] { 3f, 4f, 5f }, Apply(inv, p[0], p[1], p[2]));
		t.Multiply(inv);
		float[] m = new float[16];
		t.Get(m);
		Near(new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 }, m);
		Transform flat = new Transform();
		flat.Scale(1, 0, 1);
		// Scaling y by 0 makes the matrix singular, so inversion throws instead of returning a
		// result.
		Assert.Throws<ArithmeticException>(() => flat.Invert());
	}

	[Fact]
	public void TransformRotateQuatMatchesAxisAngle() {
		float s = MathF.Sin(MathF.PI / 6), c = MathF.Cos(MathF.PI / 6);	// 60 度の半分
		Transform q = new Transform(), a = new Transform();
		// This is the quaternion (axis·sin 30°, cos 30°) for a 60° turn about y, given at double
		// length.
		q.RotateQuat(new Vector3D(0, 2 * s, 0), 2 * c);	// 正規化される
		a.Rotate(0, 1, 0, 60);
		float[] mq = new float[16], ma = new float[16];
		q.Get(mq);
		a.Get(ma);
		Near(ma, mq);
	}

	[Fact]
	public void ImageTransformBuildsFixedPointMatrix() {
		ImageTransform it = new ImageTransform();
		it.Set(100, 50, 2, 1, 0, 10, 5);
		// Offset (10,5) scaled by (2,1) is (20,5), and adding (100,50) gives (120,55). Stored in
		// 4096ths that is 491520 and 225280, and the scale terms 2 and 1 become 8192 and 4096.
		Assert.Equal(new[] { 8192, 0, 491520, 0, 4096, 225280 }, it.GetTransform());
		Assert.Equal(new[] { 120, 55 }, it.GetPoint());
		// At 90° the scaled offset (20,5) turns to (−5,20), so the point is (95,70).
		Assert.Equal(new[] { 95, 70 }, ImageTransform.GetPoint(100, 50, 2, 1, 90, 10, 5));
	}
}
