/*
 * Plain data holders for a configuration tree and its table output, plus enums naming small fixed
 * value sets. A ConfigJson carries a version, a list of script strings and one Action. The Action
 * holds lists of CDRInfo, CNTInfo and SIGInfo entries, and each of those owns a list of Field
 * items. Output carries a version and a list of Tables, each listing OutField column definitions.
 * Every property is a direct get/set over a private field with no validation or shared state, so
 * no call order is needed; nothing here creates the lists, so every list property reads null until
 * one is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace MeldaDor
{
	#region public class
	/// <summary>
	/// Column description kept in Tables.fields; size reads 0 until set, and type is free text
	/// rather than the FieldType enum, so its spelling is not checked here.
	/// </summary>
	public class OutField
	{
		private string _name;
		private string _from;
		private string _type;
		private int _size;

		public string name
		{
			set { _name = value; }
			get { return _name; }
		}
		public string from
		{
			set { _from = value; }
			get { return _from; }
		}
		public string type
		{
			set { _type = value; }
			get { return _type; }
		}
		public int size
		{
			set { _size = value; }
			get { return _size; }
		}
	}

  /// <summary>
  /// The only class here marked Serializable; serializers that require the attribute, such as
  /// BinaryFormatter, would reject the other classes.
  /// </summary>
  [Serializable]
	public class Workspace 
	{
		private int _id;
		private string _WorkspaceName;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string WorkspaceName
		{
			set{ _WorkspaceName=value;}
			get{return _WorkspaceName;}
		}
	}

	/// <summary>
	/// id, PID and MID read 0 until set and the four strings read null; nothing ties PID or MID to
	/// another record.
	/// </summary>
	public class Protocal 
	{
		private int _id;
		private int _PID;
		private int _MID;
		private string _PRO;
		private string _ABBR;
		private string _TYPE;
		private string _NAME;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int PID
		{
			set{ _PID=value;}
			get{return _PID;}
		}
		public int MID
		{
			set{ _MID=value;}
			get{return _MID;}
		}
		public string PRO
		{
			set{ _PRO=value;}
			get{return _PRO;}
		}
		public string ABBR
		{
			set{ _ABBR=value;}
			get{return _ABBR;}
		}
		public string TYPE
		{
			set{ _TYPE=value;}
			get{return _TYPE;}
		}
		public string NAME
		{
			set{ _NAME=value;}
			get{return _NAME;}
		}
 	}

	/// <summary>
	/// Keeps pid and mid as strings, unlike the int PID and MID of Protocal and the int pid and mid
	/// of MessageParameter, so comparing them needs a conversion: int.Parse("12") gives 12 and
	/// throws on an empty or non-numeric string.
	/// </summary>
	public class  Node
	{
		private string _pid;
		private string _mid;
		public string pid
		{
			set{ _pid=value;}
			get{return _pid;}
		}
		public string mid
		{
			set{ _mid=value;}
			get{return _mid;}
		}
	}

	/// <summary>
	/// Inside namespace MeldaDor this type is found before System.Action from the using directive,
	/// so a bare Action here means this class. Code in other namespaces that imports both must
	/// qualify the name.
	/// </summary>
	public class Action
	{
		/// <summary>
		/// Each getter returns the same list reference the setter stored, so adding to a returned
		/// list changes it for every holder of that reference; all three start null.
		/// </summary>
		private List<CDRInfo> _CDR;
		private List<CNTInfo> _CNT;
		private List<SIGInfo> _SIG;
		public List<CDRInfo> CDR   //CDR信息
		{
			set { _CDR = value; }
			get { return _CDR; }
		}
		public List<CNTInfo> CNT   //CNT信息
		{
			set { _CNT = value; }
			get { return _CNT; }
		}
		public List<SIGInfo> SIG   //SIG信息
		{
			set { _SIG = value; }
			get { return _SIG; }
		}
	}

	public class Output
	{
		/// <summary>
		/// tables stays null until assigned, so an Output built without it has no Tables to
		/// enumerate.
		/// </summary>
		private List<Tables> _tables;
		private string _version;
		public List<Tables> tables
		{
			set { _tables = value; }
			get { return _tables; }
		}
		public string version
		{
			set { _version = value; }
			get { return _version; }
		}
	}

	/// <summary>
	/// id is an int here, while TableField.TableId and ChildTable.TableId1 are strings, so matching
	/// rows across these classes needs a parse or a ToString.
	/// </summary>
	public class TableInfo
	{
		private int _id;
		private string _TableName;
		private int _mid;
		private string _TableType;
		public int id
		{
			set { _id = value; }
			get { return _id; }
		}
		public string TableName
		{
			set { _TableName = value; }
			get { return _TableName; }
		}
		public int mid
		{
			set { _mid = value; }
			get { return _mid; }
		}
		public string TableType
		{
			set { _TableType = value; }
			get { return _TableType; }
		}
	}

	/// <summary>
	/// The property is ParameterValue1 because C# does not allow a member to share its enclosing
	/// class's name.
	/// </summary>
	public class ParameterValue
	{
		private int _id;
		private string _ParameterValue1;
		private int _MPid;
		private string _ABBR;
		private string _MessageInfo;
		public int id
		{
			set { _id = value; }
			get { return _id; }
		}
		public string ParameterValue1
		{
			set { _ParameterValue1 = value; }
			get { return _ParameterValue1; }
		}
		public int MPid
		{
			set { _MPid = value; }
			get { return _MPid; }
		}
		public string ABBR
		{
			set { _ABBR = value; }
			get { return _ABBR; }
		}
		public string MessageInfo
		{
			set { _MessageInfo = value; }
			get { return _MessageInfo; }
		}
	}

	/// <summary>
	/// ppid is a string here but an int in MessageInfo, and the int fields read 0 when unset, which
	/// is indistinguishable from a stored 0.
	/// </summary>
	public class  MessageParameter
	{
		private int _id;
		private int _pid;
		private int _mid;
		private string _strRef;
		private string _ppid;
		private string _abbr;
		private string _type;
		private int _ParentID;
		private string _name;
		private string _refn;
		private int _mesId;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int pid
		{
			set{ _pid=value;}
			get{return _pid;}
		}
		public int mid
		{
			set{ _mid=value;}
			get{return _mid;}
		}
		public string strRef
		{
			set{ _strRef=value;}
			get{return _strRef;}
		}
		public string ppid
		{
			set{ _ppid=value;}
			get{return _ppid;}
		}
		public string abbr
		{
			set{ _abbr=value;}
			get{return _abbr;}
		}
		public string type
		{
			set{ _type=value;}
			get{return _type;}
		}
		public int ParentID
		{
			set{ _ParentID=value;}
			get{return _ParentID;}
		}
		public string name
		{
			set{ _name=value;}
			get{return _name;}
		}
		public string refn
		{
			set{ _refn=value;}
			get{return _refn;}
		}
		public int mesId
		{
			set{ _mesId=value;}
			get{return _mesId;}
		}
	}
	
  /// <summary>
  /// Used by all three of CDRInfo, CNTInfo and SIGInfo; cond stays null until a list is assigned,
  /// so readers must treat null and an empty list alike or check for both.
  /// </summary>
  public class Field
  {
    //数据文件字段的定义
    private string _name;         //字段名称	
    private string _func;         //算数运算
		private List<string> _cond;   //条件字段

    public string name
		{
      set { _name = value; }
      get { return _name; }
    }
    public string func     //算数运算
		{
      set { _func = value; }
      get { return _func; }
    }
    public List<string> cond  //条件运算
		{
      set { _cond = value; }
      get { return _cond; }
    }
	}
	
  /// <summary>
  /// Only ID and Choose are ints; TypeSize, TableId and CycleValue are strings even where they hold
  /// numbers, so arithmetic on them needs parsing, e.g. CycleValue "2" parsed to 2.
  /// </summary>
  public class TableField
  {
    private int _ID;                             //ID
		private string _FieldName; 	                 //字段名称
    private int _Choose;     	                 //是否选择类
		private string _FieldType;     			         //字段类型
    private string _Rule;                        //出自什么消息类型
    private string _Formula;                     //取值规则
    private string _Remarks;                     //备注
    private string _func;                        //算术表达式
    private string _MessageType;                 //消息类型
    private string _CanShu;                      //参数
    private string _TypeSize;                    //字段类型
    private string _TableId;                     //表ID
    private string _CycleValue;                  //类型大小1代表1天，2代表2天，以此类推
    private string _Record;                      //是否可组合成consist
    private string _RecordName;                  //组合成consist后的名称
    private string _Message;                      //条件的消息类型
		private string _Para;                          //条件的参数
    private string _Condition;                      //条件

    public int ID
    {
      set { _ID = value; }
      get { return _ID; }
    }
    public string FieldName
		{
      set { _FieldName = value; }
      get { return _FieldName; }
    }

    public int Choose
    {
      set { _Choose = value; }
      get { return _Choose; }
    }

    public string FieldType
		{
      set { _FieldType = value; }
      get { return _FieldType; }
    }

    public string Rule
    {
      set { _Rule = value; }
      get { return _Rule; }
    }

    public string Formula
    {
      set { _Formula = value; }
      get { return _Formula; }
    }

    public string Remarks
    {
      set { _Remarks = value; }
      get { return _Remarks; }
    }

    public string func
		{
      set { _func = value; }
      get { return _func; }
    }

    public string MessageType
    {
      set { _MessageType = value; }
      get { return _MessageType; }
    }

    public string CanShu
    {
      set { _CanShu = value; }
      get { return _CanShu; }
    }

    public string TypeSize
    {
      set { _TypeSize = value; }
      get { return _TypeSize; }
    }

    public string TableId
    {
      set { _TableId = value; }
      get { return _TableId; }
    }

    public string CycleValue
    {
      set { _CycleValue = value; }
      get { return _CycleValue; }
    }

    public string Record
    {
      set { _Record = value; }
      get { return _Record; }
    }

    public string RecordName
    {
      set { _RecordName = value; }
      get { return _RecordName; }
    }

    public string Message
    {
      set { _Message = value; }
      get { return _Message; }
    }

    public string Para
    {
      set { _Para = value; }
      get { return _Para; }
    }

    public string Condition
    {
      set { _Condition = value; }
      get { return _Condition; }
    }

	}

	/// <summary>
	/// ppid is an int here, so a MessageParameter ppid string must be converted before the two are
	/// compared.
	/// </summary>
	public class MessageInfo 
	{
		private int _id;
		private int _pid;
		private string _MessName;
		private string _MessValue;
		private int _ppid;
		private string _ABBR;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int pid
		{
			set{ _pid=value;}
			get{return _pid;}
		}
		public string MessName
		{
			set{ _MessName=value;}
			get{return _MessName;}
		}
		public string MessValue
		{
			set{ _MessValue=value;}
			get{return _MessValue;}
		}
		public int ppid
		{
			set{ _ppid=value;}
			get{return _ppid;}
		}
		public string ABBR
		{
			set{ _ABBR=value;}
			get{return _ABBR;}
		}		
	}

	#endregion

	/// <summary>
	/// Root of the tree: version and script are independent of action, and action, once set, holds
	/// the CDR, CNT and SIG lists.
	/// </summary>
	public class ConfigJson
	{
		private string _version;
		private List<string> _script;
		private Action _action;

    public string version
		{
			set { _version = value; }
			get { return _version; }
		}
		public List<string> script
		{
			set { _script = value; }
			get { return _script; }
		}
		public Action action
		{
			set { _action = value; }
			get { return _action; }
		}
	}

	/// <summary>
	/// period reads 0 until set; groupby and field start null, like every list in this file.
	/// </summary>
	public class CNTInfo
	{
		private int _period;
		private string _match;
		private List<string> _groupby;
		private List<Field> _field;
    public int period
		{
			set { _period = value; }
			get { return _period; }
		}
		public string match
		{
			set { _match = value; }
			get { return _match; }
		}
    public List<string> groupby
		{
			set { _groupby = value; }
			get { return _groupby; }
		}
		public List<Field> field
		{
			set { _field = value; }
			get { return _field; }
		}
	}

	/// <summary>
	/// start and stop are plain strings with no check that either is set or that they differ.
	/// </summary>
	public class SIGInfo
	{
		private string _start;
		private string _stop;
		private List<Field> _field;
    public string start
		{
			set { _start = value; }
			get { return _start; }
		}
		public string stop
		{
			set { _stop = value; }
			get { return _stop; }
		}
		public List<Field> field
		{
			set { _field = value; }
			get { return _field; }
		}
  }

	/// <summary>
	/// The property TableId1 is the only accessor for _tableId, so code that binds properties by
	/// name must use TableId1, not TableId; id is a string here, unlike TableInfo.id.
	/// </summary>
	public class ChildTable
	{
		private string _id;
    private string _messageType;
    private string _rule;
    private string _paramType;
    private string _condition;
    private string _func;
    private string _record;
    private string _recordname;
    private string _message;
    private string _para;
    private string _childTableType;
    private string _tableId;
    public string id
    {
      set { _id = value; }
      get { return _id; }
    }
    public string MessageType
    {
      set { _messageType = value; }
      get { return _messageType; }
    }
    public string Rule
		{
      set { _rule = value; }
      get { return _rule; }
    }
    public string ParamType
    {
      set { _paramType = value; }
      get { return _paramType; }
    }
    public string Condition
    {
      set { _condition = value; }
      get { return _condition; }
    }
    public string func
    {
      set { _func = value; }
      get { return _func; }
    }
    public string Record
    {
      set { _record = value; }
      get { return _record; }
    }
    public string RecordName
    {
      set { _recordname = value; }
      get { return _recordname; }
    }
    public string Message
    {
      set { _message = value; }
      get { return _message; }
    }
    public string Para
    {
      set { _para = value; }
      get { return _para; }
    }
    public string ChildTableType
    {
      set { _childTableType = value; }
      get { return _childTableType; }
    }
    public string TableId1
    {
      set { _tableId = value; }
      get { return _tableId; }
    }
	}

	/// <summary>
	/// output holds plain strings while fields holds OutField objects; the two lists are separate
	/// and nothing keeps their lengths or order in step.
	/// </summary>
	public class Tables
	{
		private string _table;
		private int _id;
		private List<string> _output;
		private List<OutField> _fields;
		public string table
		{
			set { _table = value; }
			get { return _table; }
		}
		public int id
		{
			set { _id = value; }
			get { return _id; }
		}
		public List<string> output
		{
			set { _output = value; }
			get { return _output; }
		}
		public List<OutField> fields
		{
			set { _fields = value; }
			get { return _fields; }
		}
	}

	/// <summary>
	/// Same match and field pair as CNTInfo, without period or groupby.
	/// </summary>
	public class CDRInfo
	{
		private string _match;
		private List<Field> _field;

    public string match
		{
			set { _match = value; }
			get { return _match; }
		}
		public List<Field> field
		{
			set { _field = value; }
			get { return _field; }
		}
  }

	/// <summary>
	/// Implicit values run from eq = 0 to state = 5, so reordering members changes any value stored
	/// as a number; Cond.state and Func.state are separate members of different types.
	/// </summary>
	public enum Cond
	{
		eq,
		ne,
		mask,
		nmask,
		exist,
		state
	};
	/// <summary>
	/// VALUE = 0, ADD = 1, SUB = 2, MUL = 3, DIV = 4 by position.
	/// </summary>
	public enum Expr
	{
		VALUE,
		ADD,
		SUB,
		MUL,
		DIV
	};
	/// <summary>
	/// Enum.Parse is case-sensitive by default, so "int" fails to parse as Int unless ignoreCase is
	/// true.
	/// </summary>
	public enum FieldType
	{
		Int,
		String,
		Float
	};
	/// <summary>
	/// insert = 0 through setvalue = 5 by position, as with the other enums here.
	/// </summary>
	public enum Func
	{
		insert,
		update,
		select,
		increase,
		state,
		setvalue
	};
	/// <summary>
	/// file = 0, timedfile = 1, database = 2, activebus = 3 by position.
	/// </summary>
	public enum OutputMode
	{
		file,
		timedfile,
		database,
		activebus
	};
	/// <summary>
	/// Its member names are the same as the three list names in Action: CDR, CNT and SIG.
	/// </summary>
	public enum TypeMode
	{
		CDR,
		CNT,
		SIG
	};
}
