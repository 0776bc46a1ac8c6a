/*
 * Holds one named float value with a text comment in a serializable object; each property reads
 * and writes its field directly.
 */
using System;


namespace WindowsFormsApplication1
{
	/// <summary>
	///parameter zur Messung mit dem NWA
	/// </summary>
	[Serializable]
	public class CParameter
	{
		float wert;
		string name;
		string comment;

		public float PValue
		{
			get { return wert; }
			set {wert = value;}
		}
		public string PName
		{
			get { return name;}
			set {name = value;}
		}
		public string Comment
		{
			get { return comment;}
			set {comment = value;}
		}
		/// <summary>
		/// Leaves the value at 0 and name and comment null until set.
		/// </summary>
		public CParameter()
		{
		}
	
	}
}
