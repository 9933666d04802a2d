/*
 * Plain data holders for file listings, free space on disks A and B, name and value pairs, network
 * device details, serial port settings and COM port ranges. None of these classes has any logic:
 * each constructor copies its arguments into the matching fields or properties, and every value
 * can be replaced later through a public setter.
 */
using System;

namespace MiniOS7_Utility
{
    /// <summary>
    /// Keeps a file's name, size and timestamp together with a Disk of free space and a flag for
    /// disk A, all set at once by the constructor.
    /// </summary>
    public class FileListInfo
    {
        private String _Name;
        private Int32 _Size;
        private DateTime _FileDateTime;
        /// <summary>
        /// Holds a reference to the Disk passed in, so the free space figures for both disks travel
        /// with each entry.
        /// </summary>
        private Disk _FreeSize;
        private Boolean _isDiskA;
        public String Name
        {
            set { _Name = value; }
            get { return _Name; }
        }
        public Int32 Size
        {
            set { _Size = value; }
            get { return _Size; }
        }
        public DateTime FileDateTime
        {
            set { _FileDateTime = value; }
            get { return _FileDateTime; }
        }
        public Disk FreeSize
        {
            set { _FreeSize = value; }
            get { return _FreeSize; }
        }
        public Boolean isDiskA
        {
            set { _isDiskA = value; }
            get { return _isDiskA; }
        }
        /// <summary>
        /// The parameter names match the private fields and hide them inside this constructor, so
        /// each line sends the parameter through its property setter instead of assigning a field
        /// to itself.
        /// </summary>
        public FileListInfo(String _Name, Int32 _Size, DateTime _FileDateTime, Disk _FreeSize, Boolean _isDiskA)
        {
            Name = _Name;
            Size = _Size;
            FileDateTime = _FileDateTime;
            FreeSize = _FreeSize;
            isDiskA = _isDiskA;
        }
    }
    /// <summary>
    /// Free bytes of disk A and of disk B.
    /// </summary>
    public class Disk
    {
        public int A { get; set; }
        public int B { get; set; }

        public Disk(int a, int b)
        {
            A = a;
            B = b;
        }
    }
    /// <summary>
    /// A pair of strings with no checks, so null or empty names and values are kept as given.
    /// </summary>
    public class SystemInfo
    {
        private String _ObjName;
        private String _ObjValue;
        public String ObjName
        {
            set { _ObjName = value; }
            get { return _ObjName; }
        }
        public String ObjValue
        {
            set { _ObjValue = value; }
            get { return _ObjValue; }
        }

        public SystemInfo(String _ObjName,String _ObjValue)
        {
            ObjName = _ObjName;
            ObjValue = _ObjValue;
        }
    }
    public class DeviceInfo
    {
        private String _ip;
        private String _alias;
        private String _mask;
        private String _gate;
        private String _mac;
        private String _type;
        private String _name;
        private String _dhcp;
        private int _index;
        public String ip
        {
            set { _ip = value; }
            get { return _ip; }
        }
        public String alias
        {
            set { _alias = value; }
            get { return _alias; }
        }
        public String mask
        {
            set { _mask = value; }
            get { return _mask; }
        }
        public String gate
        {
            set { _gate = value; }
            get { return _gate; }
        }
        public String mac
        {
            set { _mac = value; }
            get { return _mac; }
        }
        /// <summary>
        /// Backed by _type and filled from the broadcastType constructor argument, so the property
        /// name and the field name differ.
        /// </summary>
        public String broadcast_type
        {
            set { _type = value; }
            get { return _type; }
        }
        public String name
        {
            set { _name = value; }
            get { return _name; }
        }
        public String dhcp
        {
            set { _dhcp = value; }
            get { return _dhcp; }
        }
        public int index {
            set { _index = value; }
            get { return _index; }
        }
        /// <summary>
        /// The arguments come in a different order from the fields: iNode becomes index and
        /// moduleName becomes name. The constructor writes the fields directly and does not go
        /// through the setters.
        /// </summary>
        public DeviceInfo(int iNode, String ipAddr, String moduleName, String aliasName, String Mask, String gateway, String macAddr, String broadcastType, String DHCP)
        {
            _ip = ipAddr;
            _alias = aliasName;
            _mask = Mask;
            _gate = gateway;
            _mac = macAddr;
            _type = broadcastType;
            _name = moduleName;
            _dhcp = DHCP;
            _index = iNode;
        }
    }
    /// <summary>
    /// The serial settings are plain integers with no validation, so any value, including zero or a
    /// negative number, is stored unchanged.
    /// </summary>
    public class COMPorts
    {
        public int ComNo { get; set; }
        public int Baudrate { get; set; }
        public int Databit { get; set; }
        public int Parity { get; set; }
        public int Stopbit { get; set; }
        public COMPorts(int comNo, int baudRate, int dataBit, int parity, int stopBit)
        {
            ComNo = comNo;
            Baudrate = baudRate;
            Databit = dataBit;
            Parity = parity;
            Stopbit = stopBit;
        }
    }
    /// <summary>
    /// The constructor does not check that Start is no greater than End.
    /// </summary>
    public class COMCount
    {
        public int Start { get; set; }
        public int End { get; set; }

        public COMCount(int start, int end)
        {
            Start = start;
            End = end;
        }
    }
}
