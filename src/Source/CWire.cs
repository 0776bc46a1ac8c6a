using System;


namespace WindowsFormsApplication1
{
	/// <summary>
	///		ein serialisierbarer Draht
	/// </summary>
	/// 
	[Serializable()]
	public class CWire
	{
		// Coordinates
		int _x1 = 0;
		int _y1 = 0;
		int _x2 = 0;
		int _y2 = 0;
		/// <summary>
		/// datastructure of a wire
		/// </summary>
		/// 
		public int X1
		{
			get{return _x1;}
			set{_x1 = value;}
		}
		public int Y1
		{
			get{return _y1;}
			set{_y1 = value;}
		}
		public int X2
		{
			get{return _x2;}
			set{_x2 = value;}
		}
		public int Y2
		{
			get{return _y2;}
			set{_y2 = value;}
		}
	}
}
