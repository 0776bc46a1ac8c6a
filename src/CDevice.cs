/*
 * Holds one placed device: its type string, origin X0/Y0, a four-way orientation, the factor SF,
 * text, a parameter list and the stored values J to M. The XJ to YM properties compute on each
 * read where a named pin lies on screen. transPin looks up a fixed offset for the type and pin,
 * rotates it by Dir and multiplies its cross-axis part by SF. The offsets and the formula match
 * CDraw32.drawDevice, so pins land on the drawn line ends. Dir must be set before pin positions
 * mean anything.
 */
using System;
using System.Collections.Generic;

namespace WindowsFormsApplication1
{
      [Serializable]
public class CDevice
  {
     /// <summary>
     /// Created empty in the constructor; the Parameters setter replaces the reference without any
     /// check.
     /// </summary>
     private IList<CParameter> _parameters;   

    /// <summary>
    /// Sine and cosine of the orientation, each -1, 0 or 1, written only by the Dir setter. Both
    /// start at 0, so Dir reads as "" and every pin collapses onto X0/Y0 until a direction is set.
    /// </summary>
    private int si, co;
    private string _typ;
    private int _index;
    private int _x0;
    private int _y0;
    private int _x;
    private int _y;
    private string _schrift;
    private int _j;
    private int _k;
    private int _l;
    private int _m;
    private string _comment;
    private bool _fflg = false;


    public CDevice()
    {
      _parameters = new List<CParameter>();   
    }

    /// <summary>
    /// Multiplies only the cross-axis offset (dy) in transPin and defaults to 1. For Typ "La"
    /// facing "E", pin L at offset (0,-20) lands at Y0+20 with sf 1 and at Y0-20 with sf -1.
    /// </summary>
    private int sf=1;

    public string Typ
    {
      get
      {
        return _typ;
      }
      set
      {
        _typ=value;
      }
    }

    public int Index
    { get
      {
        return _index;
      }
      set
      {
        _index=value;
      }
    }

    public bool fflg
    {
      get
      {
        return _fflg;
      }
      set
      {
        _fflg=value;
      }
    }


    public int X0
    {
      get
      {
        return _x0;
      }
      set
      {
        _x0=value;
      }
    }

    public int Y0
    {
      get
      {
        return _y0;
      }
      set
      {
        _y0=value;
      }
    }

    public string Dir
    {
      get
      {
        // Any (si, co) pair other than the four that the setter writes, including the initial
        // (0,0), yields "".
        string erg="";
        if (si==0 & co==1) erg="E";
        if (si==1 & co==0) erg="N";
        if (si==0 & co==-1) erg="W";
        if (si==-1 & co==0) erg="S";
        return erg;
      }
      set
      {
        // A value other than "E", "N", "W" or "S" matches no case and keeps the previous
        // orientation.
        switch (value)
        {
          case "E":{si=0;co=1;break;}
          case "N":{si=1;co=0;break;}
          case "W":{si=0;co=-1;break;}
          case "S":{si=-1;co=0;break;}
        }
      }
    }


    public int SF
    {
      get { return sf; }
      set { sf=value; }
    }


    public int x
    {
      get
      {
        return _x;
      }
      set
      {
        _x=value;
      }
    }

    public int y
    {
      get
      {
        return _y;
      }
      set
      {
        _y=value;
      }
    }

    public string schrift
    {
      get
      {
        return _schrift;   
      }
      set
      {
        _schrift=value;
      }
    }


    /// <summary>
    /// Returns the screen X (x true) or Y (x false) of a pin. It finds the pin's offset (dx, dy)
    /// for Typ and rotates it about (X0, Y0). Y is subtracted because screen Y grows downward, so
    /// "N" points up. For Typ "R", pin "K" has offset (40,0): facing "E" gives (X0+40, Y0), and
    /// facing "N" gives (X0, Y0-40). An unknown Typ or pin keeps (0,0) and returns the origin.
    /// </summary>
    private int transPin(string pin, bool x)
    {
      int dx=0,dy=0;
      // Each offset equals a line end drawn for the same type in CDraw32.drawDevice. Changing one
      // table without the other moves pins off the symbol.
      switch (Typ)
      {
        case "R" :
          {
            if (pin=="J") {dx=-40;dy=0;}
            if (pin=="K") {dx=40;dy=0;}
            break;
          }
        case "C" :
          {
            if (pin=="J") {dx=-20;dy=0;}
            if (pin=="K") {dx=20;dy=0;}
            break;
          }
        case "L" :
          {
            if (pin=="J") {dx=-40;dy=0;}
            if (pin=="K") {dx=40;dy=0;}
            break;
          }
        case "La" :
          {
            if (pin=="J") {dx=-60;dy=0;}
            if (pin=="K") {dx=40;dy=0;}
            if (pin=="L") {dx=0;dy=-20;}
            break;
          }
        case "U2" :
          {
            if (pin=="J") {dx=-40;dy=20;}
            if (pin=="K") {dx=40;dy=20;}
            if (pin=="L") {dx=-40;dy=-20;}
            if (pin=="M") {dx=40;dy=-20;}
            break;
          }
        case "KK" :
          {
            if (pin=="J") {dx=-60;dy=0;}
            if (pin=="K") {dx=60;dy=0;}
            if (pin=="L") {dx=0;dy=-20;}
            break;
          }
        case "BK" :
          {
            if (pin=="J") {dx=-60;dy=20;}
            if (pin=="K") {dx=-60;dy=-20;}
            if (pin=="L") {dx=60;dy=20;}
            if (pin=="M") {dx=60;dy=-20;}
            break;
          }
        case "RG" :
        {
            if (pin=="J") {dx=20;dy=40;}
            if (pin=="K") {dx=20;dy=-40;}
            break;
        }
        case "RL" :
        {
          if (pin=="J") {dx=0;dy=40;}
          if (pin=="K") {dx=0;dy=-40;}
          break;
        }
        case "UE" :
        {
          if (pin=="J") {dx=-20;dy=60;}
          if (pin=="K") {dx=-20;dy=-60;}
          if (pin=="L") {dx=20;dy=60;}
          if (pin=="M") {dx=20;dy=-60;}
          break;
        }
      }
      // Same formula as CDraw32.trans; the two must stay identical.
      if (x)
        return X0+dx*co-sf*dy*si;
      else
        return Y0-sf*dy*co-dx*si;
    }

    //Pins
    public int J
    {
      get
      {
        return _j;
      }
      set
      {
        _j=value;
      }
    }

    public int K
    {
      get
      {
        return _k;
      }
      set
      {
        _k=value;
      }
    }

    public int L
    {
      get
      {
        return _l;
      }
      set
      {
        _l=value;
      }
    }

    public int M
    {
      get
      {
        return _m;
      }
      set
      {
        _m=value;
      }
    }

    /// <summary>
    /// Recomputed on every read from Typ, Dir, SF and X0/Y0; nothing is cached.
    /// </summary>
    public int XJ
    {
      get
      {
        return transPin("J",true);
      }
    }

    public int YJ
    {
      get
      {
        return transPin("J",false);
      }
    }

    public int XK
    {
      get
      {
        return transPin("K",true);
      }
    }

    public int YK
    {
      get
      {
        return transPin("K",false);
      }
    }

    /// <summary>
    /// Types with no L pin return 0 here, not the origin that transPin would give. An unrecognised
    /// Typ still falls through to transPin.
    /// </summary>
    public int XL
    {
      get
      {
        if (Typ=="R" | Typ=="C" | Typ=="L" | Typ=="RG" | Typ=="RL")
          return 0;
        else
          return transPin("L",true);
      }
    }

    public int YL
    {
      get
      {
        if (Typ=="R" | Typ=="C" | Typ=="L" | Typ=="RG" | Typ=="RL")
          return 0;
        else
          return transPin("L",false);
      }
    }

    /// <summary>
    /// Same guard as XL, plus "KK" and "La", which have J, K and L but no M.
    /// </summary>
    public int XM
    {
      get
      {
        if (Typ=="R" | Typ=="C" | Typ=="L" | Typ=="RG" | Typ=="RL" | Typ=="KK" | Typ=="La")
          return 0;
        else
          return transPin("M",true);
      }
    }

    public int YM
    {
      get
      {
        if (Typ=="R" | Typ=="C" | Typ=="L" | Typ=="RG" | Typ=="RL" | Typ=="KK" | Typ=="La")
          return 0;
        else
          return transPin("M",false);
      }
    }
    //Comment
    public string Comment
    {
      get
      {
        return _comment;
      }
      set
      {
        _comment=value;
      }
    }
 
    public IList<CParameter> Parameters
    {
      get
      {
		    return _parameters;
	    }
      set
      {
		    _parameters = value;
      }
    }
  }
}
