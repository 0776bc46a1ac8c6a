/*
 * Serializable data holders for drawn circuits. CCircuit holds the parts to draw in Devices and
 * Wires, both empty lists after construction. It also holds input values as strings, a comment,
 * and an info text with its position xi, yi; CBW and CCollins fill the lists, the info text and
 * its position. CCircuitDB groups CCircuit objects with the values Tuner, Zk, Vk, Ak and ctr.
 */
using System;
using System.Collections.Generic;

namespace WindowsFormsApplication1
{
    [Serializable]
    public class CCircuit
    {
        private string _name;
        private string _frequency;
        private string _re;
        private string _ra;
        private string _xa;
        private string _comment;
        private string _info;
        /// <summary>
        /// Kept in drawing order; CCollins sets labels through positions 0 to 2 right after adding.
        /// </summary>
        private IList<CDevice> _devices;
        private IList<CWire> _wires;
        private int _xi;
        private int _yi;


        public CCircuit()
        {
            _devices = new List<CDevice>();
            _wires = new List<CWire>();
        }

        /// <summary>
        /// The setter replaces the whole list instead of copying its items.
        /// </summary>
        public IList<CDevice> Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }
        public IList<CWire> Wires
        {
            get { return _wires; }
            set { _wires = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Frequency and impedance inputs are held as text, apart from the numeric values the
        /// drawing classes receive.
        /// </summary>
        public string F
        {
            get { return _frequency; }
            set { _frequency = value; }
        }
        public string RE
        {
            get { return _re; }
            set { _re = value; }
        }
        public string RA
        {
            get { return _ra; }
            set { _ra = value; }
        }
        public string XA
        {
            get { return _xa; }
            set { _xa = value; }
        }
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        /// <summary>
        /// Text placed at (xi, yi); CBW and CCollins set all three together.
        /// </summary>
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        public int xi
        {
            get { return _xi; }
            set { _xi = value; }
        }
        public int yi
        {
            get { return _yi; }
            set { _yi = value; }
        }
    }
    [Serializable]
    public class CCircuitDB
    {
        /// <summary>
        /// Created empty in the constructor; the setter swaps in a different list.
        /// </summary>
        private IList<CCircuit> _circuits;
        private string _Tuner;
        private double _Zk;
        private double _Vk;
        private double _Ak;
        private int _ctr;

        public CCircuitDB()
        {
            _circuits = new List<CCircuit>();
        }

        public string Tuner
        {
            get { return _Tuner; }
            set { _Tuner = value; }
        }
        public double Zk
        {
            get { return _Zk; }
            set { _Zk = value; }
        }
        public double Vk
        {
            get { return _Vk; }
            set { _Vk = value; }
        }
        public double Ak
        {
            get { return _Ak; }
            set { _Ak = value; }
        }
        public int ctr
        {
            get { return _ctr; }
            set { _ctr = value; }
        }
        public IList<CCircuit> Circuits
        {
            get { return _circuits; }
            set { _circuits = value; }
        }
    }


}
