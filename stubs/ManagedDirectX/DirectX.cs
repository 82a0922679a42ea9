// Stand-in for the Managed DirectX renderer (Microsoft.DirectX namespace). It draws nothing;
// it holds only what the designer's 3D view (DispMain.cs, MainForm.FftAndViewer.cs) uses.
using System;

namespace Microsoft.DirectX{
	public class DirectXException : Exception{
	}

	public struct Vector3{
		public float X, Y, Z;

		public Vector3(float valueX, float valueY, float valueZ){
			X = valueX;
			Y = valueY;
			Z = valueZ;
		}
	}

	/// <summary>
	/// Row-vector 4x4 matrix, as Direct3D uses it.
	/// </summary>
	public struct Matrix{
		public float M11, M12, M13, M14;
		public float M21, M22, M23, M24;
		public float M31, M32, M33, M34;
		public float M41, M42, M43, M44;

		/// <summary>
		/// Right-handed view matrix: the camera at cameraPosition looks at cameraTarget along -z.
		/// </summary>
		public static Matrix LookAtRH(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector){
			Vector3 zaxis = Normalize(Sub(cameraPosition, cameraTarget));
			Vector3 xaxis = Normalize(Cross(cameraUpVector, zaxis));
			Vector3 yaxis = Cross(zaxis, xaxis);
			Matrix m = new Matrix();
			m.M11 = xaxis.X; m.M12 = yaxis.X; m.M13 = zaxis.X;
			m.M21 = xaxis.Y; m.M22 = yaxis.Y; m.M23 = zaxis.Y;
			m.M31 = xaxis.Z; m.M32 = yaxis.Z; m.M33 = zaxis.Z;
			m.M41 = -Dot(xaxis, cameraPosition);
			m.M42 = -Dot(yaxis, cameraPosition);
			m.M43 = -Dot(zaxis, cameraPosition);
			m.M44 = 1.0f;
			return m;
		}

		/// <summary>
		/// Right-handed perspective projection; fieldOfViewY in radians, aspectRatio = width / height.
		/// </summary>
		public static Matrix PerspectiveFovRH(float fieldOfViewY, float aspectRatio, float znearPlane, float zfarPlane){
			float yScale = (float)(1.0 / Math.Tan(fieldOfViewY / 2.0));
			Matrix m = new Matrix();
			m.M11 = yScale / aspectRatio;
			m.M22 = yScale;
			m.M33 = zfarPlane / (znearPlane - zfarPlane);
			m.M34 = -1.0f;
			m.M43 = znearPlane * zfarPlane / (znearPlane - zfarPlane);
			return m;
		}

		static Vector3 Sub(Vector3 a, Vector3 b){
			return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
		}

		static Vector3 Cross(Vector3 a, Vector3 b){
			return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
		}

		static float Dot(Vector3 a, Vector3 b){
			return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
		}

		static Vector3 Normalize(Vector3 a){
			float l = (float)Math.Sqrt(Dot(a, a));
			return new Vector3(a.X / l, a.Y / l, a.Z / l);
		}
	}

	/// <summary>
	/// What VertexBuffer.Lock returns: each Write stores the vertex, or the array of vertices,
	/// it is given into the locked buffer at the current place and moves past it.
	/// </summary>
	public class GraphicsStream : IDisposable{
		Array _data;
		int _position;

		internal GraphicsStream(Array data, int position){
			_data = data;
			_position = position;
		}

		public void Write(object value){
			Array values = value as Array;
			if(values != null){
				Array.Copy(values, 0, _data, _position, values.Length);
				_position += values.Length;
			}
			else{
				_data.SetValue(value, _position);
				_position++;
			}
		}

		public void Dispose(){
		}
	}
}
