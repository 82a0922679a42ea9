/*
 * Provides a complex number with double parts for arithmetic with other complex values and with
 * plain doubles. Every operator builds a new instance and leaves its operands unchanged, and the
 * parts can only be read after construction. Division returns null instead of a value when the
 * divisor is zero, so a result must be checked before it is used again.
 */
using System;

namespace FDTD_INTERFACE
{
	/// <summary>
	/// Double型のcomplex数型を持つ複素数クラス
	/// </summary>
	public class doublecomplex
	{
		double re, im;

		public doublecomplex() 
		{
			this.re = 0.0;
			this.im = 0.0;
		}

		public doublecomplex(double re, double im)
		{
			this.re = re;
			this.im = im;
		}

		public static doublecomplex operator +(doublecomplex z1, doublecomplex z2)
		{
			return new doublecomplex(z1.re + z2.re,
								z1.im + z2.im);
		}
		public static doublecomplex operator +(doublecomplex z, double d)
		{
			return new doublecomplex(z.re + d, z.im);
		}
		public static doublecomplex operator +(double d, doublecomplex z)
		{
			return new doublecomplex(d + z.re, z.im);
		}

		public static doublecomplex operator -(doublecomplex z1, doublecomplex z2)
		{
			return new doublecomplex(z1.re - z2.re,
								z1.im - z2.im);
		}
		public static doublecomplex operator -(doublecomplex z, double d)
		{
			return new doublecomplex(z.re - d, z.im);
		}
		/// <summary>
		/// Subtracting from a real number negates the imaginary part: 5 − (2+3i) = 3 − 3i.
		/// </summary>
		public static doublecomplex operator -(double d, doublecomplex z)
		{
			return new doublecomplex(d - z.re, -z.im);
		}

		public static doublecomplex operator *(doublecomplex z1, doublecomplex z2)
		{
			return new doublecomplex(z1.re * z2.re - z1.im * z2.im,
								z1.re * z2.im + z1.im * z2.re);
		}
		public static doublecomplex operator *(doublecomplex z, double d)
		{
			return new doublecomplex(z.re * d, z.im * d);
		}
		public static doublecomplex operator *(double d, doublecomplex z)
		{
			return new doublecomplex(d * z.re, d * z.im);
		}

		/// <summary>
		/// Multiplies by the conjugate of z2 and divides by |z2|²: (1+2i)/(3+4i) has abs 5, real
		/// part (3+8)/25 = 0.44 and imaginary part (3·2−1·4)/25 = 0.08. The squared modulus is a
		/// square root squared, so it can differ from re²+im² in the last bits.
		/// </summary>
		public static doublecomplex operator /(doublecomplex z1, doublecomplex z2)
		{
			if (z2.abs != 0)
			{
				return new doublecomplex((z1.re * z2.re + z1.im * z2.im) / (z2.abs * z2.abs),
											(z2.re * z1.im - z1.re * z2.im) / (z2.abs * z2.abs));
			}
			else return null;
		}
		public static doublecomplex operator /(doublecomplex z, double d)
		{
			if (d != 0)
			{
				return new doublecomplex(z.re / d, z.im / d);
			}
			else return null;
		}
		/// <summary>
		/// Uses the same conjugate rule with a real numerator: 2/(1+1i) gives about 1 − 1i.
		/// </summary>
		public static doublecomplex operator /(double d, doublecomplex z)
		{
			if (z.abs != 0)
			{
				return new doublecomplex(d * z.re / (z.abs * z.abs),
							-d * z.im / (z.abs * z.abs));
			}
			else return null;
		}

		public static doublecomplex operator -(doublecomplex z)
		{
			return new doublecomplex(-z.re, -z.im);
		}

		public double real
		{
			get { return this.re; }
		}

		public double imag
		{
			get { return this.im; }
		}

		public double abs
		{
			get { return Math.Sqrt(re * re + im * im); }
		}

		public doublecomplex conjg
		{
			get { return new doublecomplex(re, -im); }
		}

		public string DataOut
		{
			get
			{
				// Uses the E format of the current culture: (1.5, -2) prints as
				// (1.500000E+000,-2.000000E+000) where the decimal separator is a period.
				return string.Format("({0:E},{1:E})", re, im);
			}
		}

	}
}
